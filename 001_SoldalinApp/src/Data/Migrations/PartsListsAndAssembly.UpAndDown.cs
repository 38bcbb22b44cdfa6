/*
 * Defines one Entity Framework Core migration that creates nine tables for parts lists, production
 * orders, order materials and a phase-based production flow, then adds their indexes. Down drops
 * the same nine tables. Up creates each referenced table before any table whose foreign keys point
 * at it, and Down drops the referencing tables first, so neither direction trips a constraint.
 * Every foreign key uses Restrict, so a referenced row cannot be deleted while other rows still
 * point at it. The nested EntityConfigurations class holds model-building helpers that set up
 * entity types by string names read from Schema.StringTable, giving each property, key, index,
 * table name and required relationship.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114071743_PartsListsAndAssembly")]
    public partial class PartsListsAndAssembly : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Parts list header. Guids, strings and DateTimes are stored as TEXT, and ints and
            // bools as INTEGER. The five trailing columns, created_at through updated_at, recur in
            // most tables below. root_product_id, document_type_id and warehouse_id are plain
            // nullable columns with no foreign key in this definition, so the database accepts any
            // value or null for them.
            migrationBuilder.CreateTable(
                name: "parts_lists",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    code = table.Column<string>(type: "TEXT", nullable: false),
                    name = table.Column<string>(type: "TEXT", nullable: false),
                    root_product_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    document_type_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    qty_scale = table.Column<int>(type: "INTEGER", nullable: false),
                    expand_depth = table.Column<int>(type: "INTEGER", nullable: false),
                    notes = table.Column<string>(type: "TEXT", nullable: true),
                    warehouse_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    unit_cost_scale = table.Column<int>(type: "INTEGER", nullable: false),
                    price_scale = table.Column<int>(type: "INTEGER", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    created_by = table.Column<Guid>(type: "TEXT", nullable: true),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    version = table.Column<int>(type: "INTEGER", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The Guid id alone is the key. code has no unique constraint here, and the
                    // code index added further down is non-unique too.
                    table.PrimaryKey("PK_parts_lists", x => x.id);
                });

            // Created before production_orders even though it carries production_order_id. That
            // order is fine because this definition ties the two tables by no foreign key.
            // quantity_scale and issued_quantity_scale are long columns, so they hold 64-bit
            // values, unlike the int qty_scale on parts_lists.
            migrationBuilder.CreateTable(
                name: "production_order_materials",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    production_order_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    product_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    quantity_scale = table.Column<long>(type: "INTEGER", nullable: false),
                    issued_quantity_scale = table.Column<long>(type: "INTEGER", nullable: false),
                    warehouse_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    lot_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    issue_voucher_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    created_by = table.Column<Guid>(type: "TEXT", nullable: true),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    version = table.Column<int>(type: "INTEGER", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_production_order_materials", x => x.id);
                });

            // product_id and bom_id are required but carry no foreign key. start_date is a
            // required DateOnly stored as TEXT, and finish_date may be null. status is
            // unconstrained TEXT, so the database accepts any string the application writes.
            migrationBuilder.CreateTable(
                name: "production_orders",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    code = table.Column<string>(type: "TEXT", nullable: false),
                    product_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    bom_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    planned_quantity_scale = table.Column<long>(type: "INTEGER", nullable: false),
                    start_date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    finish_date = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    status = table.Column<string>(type: "TEXT", nullable: false),
                    issue_voucher_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    warehouse_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    notes = table.Column<string>(type: "TEXT", nullable: true),
                    parts_list_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    completed_quantity_scale = table.Column<long>(type: "INTEGER", nullable: false),
                    rejected_quantity_scale = table.Column<long>(type: "INTEGER", nullable: false),
                    production_voucher_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    created_by = table.Column<Guid>(type: "TEXT", nullable: true),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    version = table.Column<int>(type: "INTEGER", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Must exist before product_phases and phase_deliveries are created, because
                    // both point their parent_production_order_id at this key.
                    table.PrimaryKey("PK_production_orders", x => x.id);
                });

            // Master list of phases. Only the key is constrained, so code is not unique at the
            // database level.
            migrationBuilder.CreateTable(
                name: "phases",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    code = table.Column<string>(type: "TEXT", nullable: false),
                    name = table.Column<string>(type: "TEXT", nullable: false),
                    description = table.Column<string>(type: "TEXT", nullable: true),
                    is_active = table.Column<bool>(type: "INTEGER", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    created_by = table.Column<Guid>(type: "TEXT", nullable: true),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    version = table.Column<int>(type: "INTEGER", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // product_phases.phase_id refers to this key, which is why this table is
                    // created ahead of product_phases.
                    table.PrimaryKey("PK_phases", x => x.id);
                });

            // product_id is nullable, so a line can exist with no product. line_no is a plain int
            // with no uniqueness, so two lines in one list may share a number unless the
            // application prevents it. quantity_scale, price_scale, repeats_per_part and
            // rep_quantity_scale are long columns, while scale and collapse_type are int.
            migrationBuilder.CreateTable(
                name: "parts_list_lines",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    parts_list_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    line_no = table.Column<int>(type: "INTEGER", nullable: false),
                    product_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    is_part_folder = table.Column<bool>(type: "INTEGER", nullable: false),
                    collapse_type = table.Column<int>(type: "INTEGER", nullable: false),
                    quantity_scale = table.Column<long>(type: "INTEGER", nullable: false),
                    price_scale = table.Column<long>(type: "INTEGER", nullable: false),
                    repeats_per_part = table.Column<long>(type: "INTEGER", nullable: false),
                    scale = table.Column<int>(type: "INTEGER", nullable: false),
                    rep_quantity_scale = table.Column<long>(type: "INTEGER", nullable: false),
                    warehouse_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    created_by = table.Column<Guid>(type: "TEXT", nullable: true),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    version = table.Column<int>(type: "INTEGER", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_parts_list_lines", x => x.id);
                    // Every line must reference an existing parts_lists row. With Restrict,
                    // deleting a list that still has lines fails rather than cascading, so the
                    // lines have to be removed first.
                    table.ForeignKey(
                        name: "FK_parts_list_lines_parts_lists_parts_list_id",
                        column: x => x.parts_list_id,
                        principalTable: "parts_lists",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Ties a product and a phase to one parent production order, and all three ids are
            // required. sequence and overlap_amount_for_next_scale are ints and
            // target_quantity_scale is a long. planned_from is a required DateOnly.
            migrationBuilder.CreateTable(
                name: "product_phases",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    code = table.Column<string>(type: "TEXT", nullable: false),
                    product_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    phase_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    planned_from = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    status = table.Column<string>(type: "TEXT", nullable: false),
                    parent_production_order_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    sequence = table.Column<int>(type: "INTEGER", nullable: false),
                    overlap_amount_for_next_scale = table.Column<int>(type: "INTEGER", nullable: false),
                    target_quantity_scale = table.Column<long>(type: "INTEGER", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    created_by = table.Column<Guid>(type: "TEXT", nullable: true),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    version = table.Column<int>(type: "INTEGER", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_product_phases", x => x.id);
                    // phase_id must match a phases row. Restrict blocks deleting a phase that any
                    // product phase still uses.
                    table.ForeignKey(
                        name: "FK_product_phases_phases_phase_id",
                        column: x => x.phase_id,
                        principalTable: "phases",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Restrict);
                    // parent_production_order_id must match production_orders.id. Deleting an
                    // order therefore needs its product phases gone first, and before them the
                    // jobs, deliveries and statuses that reference those product phases.
                    table.ForeignKey(
                        name: "FK_product_phases_production_orders_parent_production_order_id",
                        column: x => x.parent_production_order_id,
                        principalTable: "production_orders",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Lighter table whose only audit column is created_at; it has no is_deleted, version
            // or updated_at. job_no and purpose are ints with no uniqueness, so repeated job
            // numbers for one product phase are not rejected here.
            migrationBuilder.CreateTable(
                name: "phase_jobs",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    product_phase_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    job_no = table.Column<int>(type: "INTEGER", nullable: false),
                    purpose = table.Column<int>(type: "INTEGER", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_phase_jobs", x => x.id);
                    // Each job must belong to an existing product phase. Restrict stops that
                    // product phase from being deleted while jobs remain.
                    table.ForeignKey(
                        name: "FK_phase_jobs_product_phases_product_phase_id",
                        column: x => x.product_phase_id,
                        principalTable: "product_phases",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Links a source and a target product phase under one parent order. parent_product_id
            // is required but has no foreign key, and scrap_product_id may be null. Like
            // phase_jobs, it keeps only created_at among the audit columns.
            migrationBuilder.CreateTable(
                name: "phase_deliveries",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    parent_production_order_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    parent_product_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    from_product_phase_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    to_product_phase_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    scrap_product_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_phase_deliveries", x => x.id);
                    // This is the first of two foreign keys from this table into product_phases.
                    // These constraints check only that each id exists. They do not check how the
                    // source and target phases relate to each other or to the parent order.
                    table.ForeignKey(
                        name: "FK_phase_deliveries_product_phases_from_product_phase_id",
                        column: x => x.from_product_phase_id,
                        principalTable: "product_phases",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Restrict);
                    // The target phase gets its own constraint, so deleting either phase of a pair
                    // is blocked while the delivery row exists.
                    table.ForeignKey(
                        name: "FK_phase_deliveries_product_phases_to_product_phase_id",
                        column: x => x.to_product_phase_id,
                        principalTable: "product_phases",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Restrict);
                    // A delivery also pins its parent order. A production order with deliveries
                    // cannot be deleted until those rows are removed.
                    table.ForeignKey(
                        name: "FK_phase_deliveries_production_orders_parent_production_order_id",
                        column: x => x.parent_production_order_id,
                        principalTable: "production_orders",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Restrict);
                });

            // status is required TEXT, while from_date and to_date are both nullable DateOnly
            // values. The index on product_phase_id is non-unique, so one product phase can hold
            // many status rows.
            migrationBuilder.CreateTable(
                name: "phase_statuses",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    product_phase_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    status = table.Column<string>(type: "TEXT", nullable: false),
                    from_date = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    to_date = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    created_by = table.Column<Guid>(type: "TEXT", nullable: true),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    version = table.Column<int>(type: "INTEGER", nullable: false),
                    updated_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_phase_statuses", x => x.id);
                    // Each status row must point at an existing product phase, and Restrict blocks
                    // deleting that phase while status rows remain.
                    table.ForeignKey(
                        name: "FK_phase_statuses_product_phases_product_phase_id",
                        column: x => x.product_phase_id,
                        principalTable: "product_phases",
                        principalColumn: "id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Non-unique index, so finding a list by code avoids a full scan, but duplicate codes
            // are still accepted.
            migrationBuilder.CreateIndex(
                name: "ix_parts_lists_code",
                table: "parts_lists",
                column: "code");

            // Indexes the foreign key column. Fetching a list's lines is fast, and so is the check
            // Restrict makes when a parts list is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_parts_list_lines_parts_list_id",
                table: "parts_list_lines",
                column: "parts_list_id");

            migrationBuilder.CreateIndex(
                name: "ix_pml_list",
                table: "parts_list_lines",
                column: "parts_list_id");

            // The four single-column indexes on production_orders are all non-unique. They serve
            // lookups by BOM, code, product and status, and none of them limits which values may
            // repeat.
            migrationBuilder.CreateIndex(
                name: "ix_production_orders_bom",
                table: "production_orders",
                column: "bom_id");

            migrationBuilder.CreateIndex(
                name: "ix_production_orders_code",
                table: "production_orders",
                column: "code");

            migrationBuilder.CreateIndex(
                name: "ix_production_orders_product",
                table: "production_orders",
                column: "product_id");

            migrationBuilder.CreateIndex(
                name: "ix_production_orders_status",
                table: "production_orders",
                column: "status");

            // Lets an order's materials be found without scanning the whole table. Together with
            // ix_pom_product it covers lookups from either the order side or the product side.
            migrationBuilder.CreateIndex(
                name: "ix_pom_order",
                table: "production_order_materials",
                column: "production_order_id");

            migrationBuilder.CreateIndex(
                name: "ix_pom_product",
                table: "production_order_materials",
                column: "product_id");

            // Composite index with the parent order first. A query filtering only on
            // parent_production_order_id can use it, and one order's rows come back already sorted
            // by sequence. It is not unique, so two phases of one order may share a sequence
            // value.
            migrationBuilder.CreateIndex(
                name: "ix_product_phase_parent",
                table: "product_phases",
                columns: new[] { "parent_production_order_id", "sequence" });

            // Supports the phase_id foreign key, so Restrict checks on deleting a phase do not
            // scan product_phases.
            migrationBuilder.CreateIndex(
                name: "ix_product_phase_phase",
                table: "product_phases",
                column: "phase_id");

            // Indexes the free-text status so product phases can be filtered by status.
            migrationBuilder.CreateIndex(
                name: "ix_product_phase_status",
                table: "product_phases",
                column: "status");

            // Serves both listing a product phase's jobs and the Restrict check when a product
            // phase is deleted.
            migrationBuilder.CreateIndex(
                name: "ix_phase_jobs_pp",
                table: "phase_jobs",
                column: "product_phase_id");

            // Each of the three foreign key columns of phase_deliveries gets its own index.
            // Deliveries can then be found by source phase, target phase or parent order, and the
            // Restrict check on deleting any of those rows avoids a scan.
            migrationBuilder.CreateIndex(
                name: "ix_phase_del_from",
                table: "phase_deliveries",
                column: "from_product_phase_id");

            migrationBuilder.CreateIndex(
                name: "ix_phase_del_parent",
                table: "phase_deliveries",
                column: "parent_production_order_id");

            migrationBuilder.CreateIndex(
                name: "ix_phase_del_to",
                table: "phase_deliveries",
                column: "to_product_phase_id");

            // Lets a product phase's status history be read without a full scan of phase_statuses.
            migrationBuilder.CreateIndex(
                name: "ix_phase_status_pp",
                table: "phase_statuses",
                column: "product_phase_id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops the referencing tables first. The three tables that point at product_phases go
            // before it, parts_list_lines goes before parts_lists, and product_phases goes before
            // phases and production_orders. Dropping a table also drops its indexes, so no
            // DropIndex calls are needed.
            migrationBuilder.DropTable(
                name: "phase_deliveries");

            migrationBuilder.DropTable(
                name: "phase_jobs");

            migrationBuilder.DropTable(
                name: "phase_statuses");

            // Goes before parts_lists because its foreign key references that table.
            migrationBuilder.DropTable(
                name: "parts_list_lines");

            // This table has no foreign keys in either direction, so its place in this sequence is
            // not constrained.
            migrationBuilder.DropTable(
                name: "production_order_materials");

            // Dropped only after phase_deliveries, phase_jobs and phase_statuses, which all
            // reference it, and before the two tables it references itself.
            migrationBuilder.DropTable(
                name: "product_phases");

            migrationBuilder.DropTable(
                name: "parts_lists");

            // phases and production_orders come last because product_phases, already dropped
            // above, referenced both.
            migrationBuilder.DropTable(
                name: "phases");

            migrationBuilder.DropTable(
                name: "production_orders");
        }

        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Sets up one entity type by property names taken from Schema.StringTable. Each
            /// Property&lt;T&gt;(name) call fixes the CLR type EF Core expects for that column.
            /// HasColumnType takes the store type from one of two lookups, adsz for the Guid,
            /// DateTime, DateOnly and string properties and adtj for the bool, int and long ones.
            /// Guid? properties stay nullable, while IsRequired makes the two string properties
            /// non-null.
            /// </summary>
            internal void ConfigureCoreTable(EntityTypeBuilder entity)
            {
                // This is the key property. ValueGeneratedOnAdd lets EF Core supply its Guid when
                // a new entity is added. Every Configure…Table method here starts with the same
                // key name and the same generation rule.
                entity.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid?>(Schema.StringTable.adqh()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid?>(Schema.StringTable.agke()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid?>(Schema.StringTable.aghe()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<string>(Schema.StringTable.agfy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<int>(Schema.StringTable.acoz()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid?>(Schema.StringTable.acva()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<long>(Schema.StringTable.aghp()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid?>(Schema.StringTable.adql()).HasColumnType(Schema.StringTable.adsz());
                // HasKey names the non-nullable Guid configured first, and ToTable then sets the
                // table name from the lookup.
                entity.HasKey(Schema.StringTable.acsb());
                entity.ToTable(Schema.StringTable.adnw());
            }

            /// <summary>
            /// Follows the same pattern as ConfigureCoreTable but adds a required Guid adpm and an
            /// index on it. Its only required string is agkf.
            /// </summary>
            internal void ConfigureIndexedTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                entity.Property<long>(Schema.StringTable.agfw()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<Guid?>(Schema.StringTable.acuo()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid?>(Schema.StringTable.adou()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid>(Schema.StringTable.adpm()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<int>(Schema.StringTable.acxg()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<string>(Schema.StringTable.agkf()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<Guid?>(Schema.StringTable.agkg()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                entity.HasKey(Schema.StringTable.acsb());
                // Non-unique index on adpm. That same name is the foreign key in
                // ConfigureParentAndOwnerRelations and ConfigureSingleParentRelation, so the index
                // speeds joins on that relationship and the Restrict check when the principal is
                // deleted.
                entity.HasIndex(Schema.StringTable.adpm());
                entity.ToTable(Schema.StringTable.adog());
            }

            /// <summary>
            /// The smallest of these shapes: the key, two bools, two DateTimes, one required string
            /// and one long. It adds no index.
            /// </summary>
            internal void ConfigureSimpleTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                entity.Property<bool>(Schema.StringTable.acrp()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                entity.HasKey(Schema.StringTable.acsb());
                entity.ToTable(Schema.StringTable.adnx());
            }

            /// <summary>
            /// Has two required Guids, acva and acyl, plus the nullable agkh. acva is the foreign
            /// key that ConfigureSeventhOwnerRelation makes required. It adds no index.
            /// </summary>
            internal void ConfigureDocumentTable2(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<Guid?>(Schema.StringTable.agkh()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid>(Schema.StringTable.acva()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<string>(Schema.StringTable.acyn()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid>(Schema.StringTable.acyl()).HasColumnType(Schema.StringTable.adsz());
                entity.HasKey(Schema.StringTable.acsb());
                entity.ToTable(Schema.StringTable.adny());
            }

            /// <summary>
            /// Adds three indexes: one on the DateOnly property acxy, one on the required Guid
            /// adqo, and one composite index.
            /// </summary>
            internal void ConfigureMultiIndexTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<string>(Schema.StringTable.agfy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid>(Schema.StringTable.adqo()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<int>(Schema.StringTable.adqq()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<Guid?>(Schema.StringTable.adqr()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<int>(Schema.StringTable.adpj()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<long>(Schema.StringTable.agki()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                entity.HasKey(Schema.StringTable.acsb());
                entity.HasIndex(Schema.StringTable.acxy());
                // adqo is the foreign key used by ConfigureDetailRelation, so this index backs
                // that relationship.
                entity.HasIndex(Schema.StringTable.adqo());
                // The composite index leads with the int adqq and follows with the nullable Guid
                // adqr. A search on adqq alone can use it, but a search on adqr alone cannot,
                // because the column order decides which one leads.
                entity.HasIndex(Schema.StringTable.adqq(), Schema.StringTable.adqr());
                entity.ToTable(Schema.StringTable.adoc());
            }

            /// <summary>
            /// Configures sixteen properties and four single-column non-unique indexes. agkm is its
            /// only nullable date, and agkl is a second bool beside admk.
            /// </summary>
            internal void ConfigureLinkedTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid>(Schema.StringTable.adqh()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid?>(Schema.StringTable.acuo()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid?>(Schema.StringTable.agke()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<long>(Schema.StringTable.agkj()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<long>(Schema.StringTable.agkk()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<string>(Schema.StringTable.agfy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<bool>(Schema.StringTable.agkl()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<Guid?>(Schema.StringTable.acva()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateOnly?>(Schema.StringTable.agkm()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<int>(Schema.StringTable.aghw()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid>(Schema.StringTable.adql()).HasColumnType(Schema.StringTable.adsz());
                entity.HasKey(Schema.StringTable.acsb());
                // adqh and adql are the two foreign keys in ConfigureTwoLinkRelations. Indexing
                // them here keeps lookups and Restrict checks on both relationships from scanning
                // the table.
                entity.HasIndex(Schema.StringTable.adqh());
                entity.HasIndex(Schema.StringTable.acuo());
                entity.HasIndex(Schema.StringTable.acva());
                entity.HasIndex(Schema.StringTable.adql());
                entity.ToTable(Schema.StringTable.adoi());
            }

            /// <summary>
            /// Holds three required strings (acnv, acnh, acnk) and three bools. Like
            /// ConfigureSimpleTable, it defines no index beyond the key.
            /// </summary>
            internal void ConfigureNamedTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                entity.Property<string>(Schema.StringTable.acnv()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<string>(Schema.StringTable.acnh()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<bool>(Schema.StringTable.acox()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<bool>(Schema.StringTable.acru()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                entity.HasKey(Schema.StringTable.acsb());
                entity.ToTable(Schema.StringTable.adnz());
            }

            /// <summary>
            /// The widest string shape here, with five required strings (acvb, acuy, acvj, acvd,
            /// acvl) and two required DateOnly values (acvh, acvf). acrz is a nullable Guid, and
            /// the same name is a foreign key in three of the pair-relation helpers below.
            /// </summary>
            internal void ConfigureDatedTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<string>(Schema.StringTable.acvb()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateOnly>(Schema.StringTable.acvh()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid?>(Schema.StringTable.agkn()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<bool>(Schema.StringTable.admk()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<Guid?>(Schema.StringTable.acrz()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<Guid>(Schema.StringTable.acva()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<string>(Schema.StringTable.acvj()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<string>(Schema.StringTable.acvd()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateOnly>(Schema.StringTable.acvf()).HasColumnType(Schema.StringTable.adsz());
                entity.Property<long>(Schema.StringTable.agfn()).HasColumnType(Schema.StringTable.adtj());
                entity.Property<string>(Schema.StringTable.acvl()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                entity.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType(Schema.StringTable.adsz());
                entity.HasKey(Schema.StringTable.acsb());
                entity.ToTable(Schema.StringTable.adoa());
            }

            /// <summary>
            /// Each relation helper adds a one-to-many relationship to a principal type named by
            /// the first lookup, with no navigation on either side (null here, an empty WithMany).
            /// HasForeignKey names the column on this entity, and IsRequired means every row must
            /// match a principal. With DeleteBehavior.Restrict, EF Core neither cascades nor clears
            /// the key, so deleting a principal fails while dependents exist.
            /// </summary>
            internal void ConfigureFirstOwnerRelation(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adsc(), null).WithMany().HasForeignKey(Schema.StringTable.adqf()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Uses adou as the foreign key; ConfigureIndexedTable declares that property.
            /// </summary>
            internal void ConfigureSecondOwnerRelation(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adqy(), null).WithMany().HasForeignKey(Schema.StringTable.adou()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Relates to the principal named by adrn through the foreign key adoy.
            /// </summary>
            internal void ConfigureThirdOwnerRelation(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adrn(), null).WithMany().HasForeignKey(Schema.StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureFourthOwnerRelation(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adrn(), null).WithMany().HasForeignKey(Schema.StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureFifthOwnerRelation(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adrn(), null).WithMany().HasForeignKey(Schema.StringTable.adoy()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Relates to adro through adpb, the same pair that ConfigureDualOwnerRelations and
            /// ConfigureParentAndOwnerRelations also declare.
            /// </summary>
            internal void ConfigureSixthOwnerRelation(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adro(), null).WithMany().HasForeignKey(Schema.StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            internal void ConfigureSeventhOwnerRelation(EntityTypeBuilder entity)
            {
                // acva must match an existing principal of adrx. Restrict keeps that principal in
                // place while any row refers to it.
                entity.HasOne(Schema.StringTable.adrx(), null).WithMany().HasForeignKey(Schema.StringTable.acva()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Adds two independent required relationships on separate foreign keys, so a row can
            /// be saved only when both principals exist. Either principal is blocked from deletion
            /// while the row remains.
            /// </summary>
            internal void ConfigureDualOwnerRelations(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adro(), null).WithMany().HasForeignKey(Schema.StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(Schema.StringTable.adrr(), null).WithMany().HasForeignKey(Schema.StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// adpm is the column that ConfigureIndexedTable indexes. The second relationship
            /// repeats the adro/adpb pair.
            /// </summary>
            internal void ConfigureParentAndOwnerRelations(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adsq(), null).WithMany().HasForeignKey(Schema.StringTable.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(Schema.StringTable.adro(), null).WithMany().HasForeignKey(Schema.StringTable.adpb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// The first relationship, to adrr through acrz, is the same one set in
            /// ConfigureDualOwnerRelations and ConfigureAlternatePairRelations; only the second
            /// one, through acry, differs.
            /// </summary>
            internal void ConfigureLinkedPairRelations(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adrr(), null).WithMany().HasForeignKey(Schema.StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(Schema.StringTable.adsa(), null).WithMany().HasForeignKey(Schema.StringTable.acry()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Shares the adrr/acrz relationship and adds a second required one to adsw through
            /// adqb.
            /// </summary>
            internal void ConfigureAlternatePairRelations(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adrr(), null).WithMany().HasForeignKey(Schema.StringTable.acrz()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(Schema.StringTable.adsw(), null).WithMany().HasForeignKey(Schema.StringTable.adqb()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Holds just the adpm relationship from ConfigureParentAndOwnerRelations, without the
            /// adro one.
            /// </summary>
            internal void ConfigureSingleParentRelation(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adsq(), null).WithMany().HasForeignKey(Schema.StringTable.adpm()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Makes adqo a required foreign key to adrj. ConfigureMultiIndexTable declares and
            /// indexes that column.
            /// </summary>
            internal void ConfigureDetailRelation(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adrj(), null).WithMany().HasForeignKey(Schema.StringTable.adqo()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }

            /// <summary>
            /// Adds two required relationships, adqh to adqu and adql to adsu. ConfigureLinkedTable
            /// declares both foreign key columns as non-nullable Guids and indexes them.
            /// </summary>
            internal void ConfigureTwoLinkRelations(EntityTypeBuilder entity)
            {
                entity.HasOne(Schema.StringTable.adqu(), null).WithMany().HasForeignKey(Schema.StringTable.adqh()).OnDelete(DeleteBehavior.Restrict).IsRequired();
                entity.HasOne(Schema.StringTable.adsu(), null).WithMany().HasForeignKey(Schema.StringTable.adql()).OnDelete(DeleteBehavior.Restrict).IsRequired();
            }
        }
    }
}
