using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114175237_Consignments")]
    public partial class Consignments : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This table has only a primary key and no index, so a lookup by user or by time scans
            // every row. printed_at_ticks and created_at_ticks are 64-bit INTEGER values, not TEXT
            // dates.
            migrationBuilder.CreateTable(
                name: "consignment_prints",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    printed_by_user_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    printed_at_ticks = table.Column<long>(type: "INTEGER", nullable: false),
                    printer_name = table.Column<string>(type: "TEXT", nullable: false),
                    print_origin = table.Column<string>(type: "TEXT", nullable: false),
                    ip_address = table.Column<string>(type: "TEXT", nullable: false),
                    user_agent = table.Column<string>(type: "TEXT", maxLength: 512, nullable: true),
                    created_at_ticks = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Guid keys are stored as TEXT, so comparisons and ordering follow string
                    // rules, not numeric ones.
                    table.PrimaryKey("pk_consignment_prints", x => x.id);
                });

            // row_version and sync_cursor_ticks are required 64-bit integers, so every insert must
            // supply them. Timestamp columns here map DateTime to TEXT even though their names end
            // in ticks.
            migrationBuilder.CreateTable(
                name: "consignments",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false),
                    sync_cursor_ticks = table.Column<long>(type: "INTEGER", nullable: false),
                    consignment_number = table.Column<string>(type: "TEXT", nullable: false),
                    external_id = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    entry_date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    currency = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                    status = table.Column<int>(type: "INTEGER", nullable: false),
                    submission_status = table.Column<int>(type: "INTEGER", nullable: false),
                    submission_error = table.Column<string>(type: "TEXT", maxLength: 1024, nullable: true),
                    source_invoice_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    abstractor_user_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    abstracted_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: true),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    deleted_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false),
                    updated_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Deletion is soft: is_deleted and deleted_at_ticks mark a row, and the row
                    // stays in the table.
                    table.PrimaryKey("pk_consignments", x => x.id);
                });

            // consignment_id is required, but no foreign key is declared, so SQLite does not check
            // that the consignment exists. row_total is a 64-bit integer.
            migrationBuilder.CreateTable(
                name: "customs_duty_lines",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false),
                    sync_cursor_ticks = table.Column<long>(type: "INTEGER", nullable: false),
                    consignment_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    row_total = table.Column<long>(type: "INTEGER", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    deleted_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false),
                    updated_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Each line is keyed by its own id. Lookups by consignment go through the
                    // consignment_id index created below.
                    table.PrimaryKey("pk_customs_duty_lines", x => x.id);
                });

            // is_active and sort_order are required, and this table has no is_deleted column,
            // unlike the other entity tables.
            migrationBuilder.CreateTable(
                name: "custom_offices",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false),
                    sync_cursor_ticks = table.Column<long>(type: "INTEGER", nullable: false),
                    code = table.Column<string>(type: "TEXT", nullable: false),
                    name = table.Column<string>(type: "TEXT", nullable: false),
                    display_name = table.Column<string>(type: "TEXT", nullable: false),
                    is_active = table.Column<bool>(type: "INTEGER", nullable: false),
                    sort_order = table.Column<int>(type: "INTEGER", nullable: false),
                    created_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false),
                    updated_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_custom_offices", x => x.id);
                });

            // customs_duty_line_id is required, but it has no declared foreign key and no index
            // here.
            migrationBuilder.CreateTable(
                name: "customs_duty_taxes",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false),
                    sync_cursor_ticks = table.Column<long>(type: "INTEGER", nullable: false),
                    customs_duty_line_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    deleted_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false),
                    updated_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_customs_duty_taxes", x => x.id);
                });

            // Besides the shared bookkeeping columns, this table holds only the id.
            migrationBuilder.CreateTable(
                name: "import_goods",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false),
                    sync_cursor_ticks = table.Column<long>(type: "INTEGER", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    deleted_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false),
                    updated_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_import_goods", x => x.id);
                });

            migrationBuilder.CreateTable(
                name: "clearance_companies",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false),
                    sync_cursor_ticks = table.Column<long>(type: "INTEGER", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    deleted_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false),
                    updated_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_clearance_companies", x => x.id);
                });

            // History rows carry row_version but no sync_cursor_ticks. code is required and capped
            // at 200 characters in the model.
            migrationBuilder.CreateTable(
                name: "customs_duty_lines_history",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false),
                    code = table.Column<string>(type: "TEXT", maxLength: 200, nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    deleted_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false),
                    updated_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_customs_duty_lines_history", x => x.id);
                });

            migrationBuilder.CreateTable(
                name: "import_goods_history",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    deleted_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false),
                    updated_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_import_goods_history", x => x.id);
                });

            migrationBuilder.CreateTable(
                name: "clearance_companies_history",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    deleted_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false),
                    updated_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_clearance_companies_history", x => x.id);
                });

            migrationBuilder.CreateTable(
                name: "customs_duty_taxes_history",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    deleted_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false),
                    updated_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_customs_duty_taxes_history", x => x.id);
                });

            // code here is capped at 8 characters in the model. SQLite does not enforce maxLength
            // on TEXT.
            migrationBuilder.CreateTable(
                name: "custom_offices_history",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    row_version = table.Column<long>(type: "INTEGER", nullable: false),
                    code = table.Column<string>(type: "TEXT", maxLength: 8, nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    deleted_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: true),
                    created_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false),
                    updated_at_ticks = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("pk_custom_offices_history", x => x.id);
                });

            // Supports range and ordering queries on entry_date. DateOnly stored as TEXT sorts
            // correctly only while all values share one format.
            migrationBuilder.CreateIndex(
                name: "IX_consignments_entry_date",
                table: "consignments",
                column: "entry_date");

            // source_invoice_id is nullable, and rows with NULL are still stored in this index.
            migrationBuilder.CreateIndex(
                name: "IX_consignments_source_invoice_id",
                table: "consignments",
                column: "source_invoice_id");

            // The composite index leads with is_deleted, so it serves filters on is_deleted alone
            // or on is_deleted with submission_status. It does not serve filters on
            // submission_status alone.
            migrationBuilder.CreateIndex(
                name: "IX_consignments_is_deleted_submission_status",
                table: "consignments",
                columns: new[] { "is_deleted", "submission_status" });

            // Speeds fetching the lines of one consignment. The unique pair index below also
            // starts with consignment_id.
            migrationBuilder.CreateIndex(
                name: "IX_customs_duty_lines_consignment_id",
                table: "customs_duty_lines",
                column: "consignment_id");

            // The unique pair allows one row per consignment and office combination. Inserting a
            // second row with the same pair fails with a constraint error.
            migrationBuilder.CreateIndex(
                name: "IX_customs_duty_lines_consignment_id_customs_office_id",
                table: "customs_duty_lines",
                columns: new[] { "consignment_id", "customs_office_id" },
                unique: true);

            // A unique index makes each office code appear at most once, and a duplicate insert
            // fails. The column is non-nullable, so NULLs cannot slip past the uniqueness check.
            migrationBuilder.CreateIndex(
                name: "IX_custom_offices_code",
                table: "custom_offices",
                column: "code",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_import_goods_customs_duty_line_id",
                table: "import_goods",
                column: "customs_duty_line_id");

            // A unique index on code lets each clearance company code appear at most once.
            migrationBuilder.CreateIndex(
                name: "IX_clearance_companies_code",
                table: "clearance_companies",
                column: "code",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No foreign keys are declared between these tables, so SQLite accepts the drops in
            // any order. Every table created in Up is dropped here, and each drop loses its rows.
            migrationBuilder.DropTable(
                name: "consignment_prints");

            migrationBuilder.DropTable(
                name: "consignments");

            migrationBuilder.DropTable(
                name: "customs_duty_lines");

            migrationBuilder.DropTable(
                name: "custom_offices");

            migrationBuilder.DropTable(
                name: "customs_duty_taxes");

            migrationBuilder.DropTable(
                name: "import_goods");

            migrationBuilder.DropTable(
                name: "clearance_companies");

            migrationBuilder.DropTable(
                name: "customs_duty_lines_history");

            migrationBuilder.DropTable(
                name: "import_goods_history");

            migrationBuilder.DropTable(
                name: "clearance_companies_history");

            migrationBuilder.DropTable(
                name: "customs_duty_taxes_history");

            migrationBuilder.DropTable(
                name: "custom_offices_history");
        }

        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Declares the mapped shape of one entity type, with its key, indexes and table name.
            /// The column names and the table name all come from StringTable. Guid, DateTime and
            /// DateOnly properties map to TEXT, and long, int and bool properties map to INTEGER.
            /// </summary>
            internal void ConfigureTableWithFourIndexes(EntityTypeBuilder entity)
            {
                // ValueGeneratedOnAdd lets EF supply a new Guid when an entity is added with an
                // empty id.
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn1()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn2()).HasColumnType(StringTable.TextType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn3()).HasColumnType(StringTable.TextType());
                entity.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextType());
                entity.Property<int>(StringTable.FourIndexTableIntColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateOnly?>(StringTable.FourIndexTableOptionalDateColumn()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<int>(StringTable.SharedIntColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn5()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.FourIndexTableStringColumn1()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.SharedStringColumn1()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<Guid>(StringTable.FourIndexTableGuidColumn()).HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.SharedGuidColumn1()).HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn4()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn6()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn7()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn5()).HasColumnType(StringTable.TextType());
                entity.Property<int>(StringTable.FourIndexTableIntColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.FourIndexTableLongColumn8()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.FourIndexTableStringColumn2()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<int>(StringTable.FourIndexTableIntColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<int>(StringTable.FourIndexTableIntColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.SharedLongColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.SharedLongColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.SharedLongColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn6()).HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.FourIndexTableOptionalGuidColumn7()).HasColumnType(StringTable.TextType());

                // The key is set after the properties, because HasKey by name needs the property
                // to exist first.
                entity.HasKey(StringTable.IdColumn());
                entity.HasIndex(StringTable.SharedDateColumn());
                entity.HasIndex(StringTable.FourIndexTableGuidColumn());
                // Composite index in this order: it helps queries that filter on the first column,
                // with or without the second.
                entity.HasIndex(StringTable.SharedIntColumn(), StringTable.FourIndexTableIntColumn2());
                // ToTable runs last, and it sets which table every mapping above refers to.
                entity.ToTable(StringTable.FourIndexTableName());
            }

            /// <summary>
            /// Same pattern as above, with two single-column Guid indexes and no unique constraint.
            /// </summary>
            internal void ConfigureTableWithTwoIndexes(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.TwoIndexTableLongColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.TwoIndexTableStringColumn1()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.TwoIndexTableLongColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.TwoIndexTableStringColumn2()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.TwoIndexTableLongColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateOnly?>(StringTable.TwoIndexTableOptionalDateColumn()).HasColumnType(StringTable.TextType());
                entity.Property<Guid>(StringTable.SharedGuidColumn3()).HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid>(StringTable.SharedGuidColumn2()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.TwoIndexTableLongColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<int>(StringTable.TwoIndexTableIntColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.TwoIndexTableStringColumn3()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.SharedLongColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.SharedLongColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.SharedLongColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.TwoIndexTableLongColumn5()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.SharedLongColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.SharedLongColumn5()).HasColumnType(StringTable.IntegerType());

                entity.HasKey(StringTable.IdColumn());
                entity.HasIndex(StringTable.SharedGuidColumn3());
                entity.HasIndex(StringTable.SharedGuidColumn2());
                entity.ToTable(StringTable.TwoIndexTableName());
            }

            /// <summary>
            /// Only two indexes besides the key are declared, even though the method name says
            /// three.
            /// </summary>
            internal void ConfigureTableWithThreeIndexes(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.ThreeIndexTableLongColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<Guid>(StringTable.ThreeIndexTableGuidColumn()).HasColumnType(StringTable.TextType());
                entity.Property<Guid>(StringTable.SharedGuidColumn3()).HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());

                entity.HasKey(StringTable.IdColumn());
                entity.HasIndex(StringTable.ThreeIndexTableGuidColumn());
                entity.HasIndex(StringTable.SharedGuidColumn3());
                entity.ToTable(StringTable.ThreeIndexTableName());
            }

            /// <summary>
            /// The three string indexes are not unique, so duplicate values are allowed.
            /// </summary>
            internal void ConfigureWideTableWithStringIndexes(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn1()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn2()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.WideTableOptionalGuidColumn1()).HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn3()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.WideTableLongColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.WideTableStringColumn4()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.WideTableLongColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<int>(StringTable.WideTableIntColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.WideTableStringColumn5()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.WideTableFlagColumn1()).HasColumnType(StringTable.IntegerType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<int>(StringTable.SharedIntColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.WideTableLongColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.WideTableLongColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.WideTableLongColumn5()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.WideTableLongColumn6()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.WideTableLongColumn7()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.WideTableStringColumn6()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.SharedStringColumn2()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.SharedOptionalGuidColumn()).HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.WideTableFlagColumn2()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime?>(StringTable.WideTableOptionalDateTimeColumn()).HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn7()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.WideTableLongColumn8()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.WideTableStringColumn8()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.WideTableLongColumn9()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid?>(StringTable.WideTableOptionalGuidColumn2()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.WideTableStringColumn9()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.SharedLongColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<bool>(StringTable.WideTableFlagColumn3()).HasColumnType(StringTable.IntegerType());
                entity.Property<bool>(StringTable.WideTableFlagColumn4()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid?>(StringTable.WideTableOptionalGuidColumn3()).HasColumnType(StringTable.TextType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn10()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn11()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.WideTableStringColumn12()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.SharedLongColumn5()).HasColumnType(StringTable.IntegerType());
                entity.Property<int>(StringTable.WideTableIntColumn2()).HasColumnType(StringTable.IntegerType());

                entity.HasKey(StringTable.IdColumn());
                entity.HasIndex(StringTable.WideTableStringColumn1());
                entity.HasIndex(StringTable.WideTableStringColumn3());
                entity.HasIndex(StringTable.SharedStringColumn2());
                entity.ToTable(StringTable.WideTableName());
            }

            /// <summary>
            /// Only the primary key is declared, so any filter other than by id scans the table.
            /// </summary>
            internal void ConfigureTableWithoutIndexes(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.SharedStringColumn2()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<Guid?>(StringTable.SharedOptionalGuidColumn()).HasColumnType(StringTable.TextType());
                entity.Property<int>(StringTable.UnindexedTableIntColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());

                entity.HasKey(StringTable.IdColumn());
                entity.ToTable(StringTable.UnindexedTableName());
            }

            /// <summary>
            /// Both Guid columns are required and indexed separately. A query on both uses only one
            /// of the indexes.
            /// </summary>
            internal void ConfigureTableWithTwoGuidIndexes(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid>(StringTable.SharedGuidColumn2()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.TwoGuidIndexTableLongColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<Guid>(StringTable.SharedGuidColumn1()).HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());

                entity.HasKey(StringTable.IdColumn());
                entity.HasIndex(StringTable.SharedGuidColumn2());
                entity.HasIndex(StringTable.SharedGuidColumn1());
                entity.ToTable(StringTable.TwoGuidIndexTableName());
            }

            /// <summary>
            /// This entity has a key but no secondary index.
            /// </summary>
            internal void ConfigureSimpleTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.IdColumn()).ValueGeneratedOnAdd().HasColumnType(StringTable.TextType());
                entity.Property<int>(StringTable.SimpleTableIntColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.CreatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<DateOnly>(StringTable.SharedDateColumn()).HasColumnType(StringTable.TextType());
                entity.Property<bool>(StringTable.IsDeletedColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<string>(StringTable.SharedStringColumn1()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.SimpleTableStringColumn1()).IsRequired().HasColumnType(StringTable.TextType());
                entity.Property<long>(StringTable.RowVersionColumn()).HasColumnType(StringTable.IntegerType());
                entity.Property<DateTime>(StringTable.UpdatedAtColumn()).HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.SimpleTableStringColumn2()).IsRequired().HasColumnType(StringTable.TextType());

                entity.HasKey(StringTable.IdColumn());
                entity.ToTable(StringTable.SimpleTableName());
            }

            /// <summary>
            /// Unlike the other configurations, the key here is a string column, and it is not
            /// generated. Callers must supply a unique, non-null value.
            /// </summary>
            internal void ConfigureCodeLookupTable(EntityTypeBuilder entity)
            {
                entity.Property<string>(StringTable.CodeLookupTableKeyColumn()).HasColumnType(StringTable.TextType());
                entity.Property<string>(StringTable.CodeLookupTableStringColumn()).IsRequired().HasColumnType(StringTable.TextType());

                // A string primary key compares case-sensitively in SQLite by default, so two keys
                // that differ only in case can both be stored.
                entity.HasKey(StringTable.CodeLookupTableKeyColumn());
                entity.ToTable(StringTable.CodeLookupTableName());
            }
        }
    }
}
