using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Schema;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class PartsListsAndAssembly : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates the parts list table. It has no foreign key constraints, so customer_id and
            // box_id are not checked against any table. Rows pointing at missing records are
            // accepted.
            migrationBuilder.CreateTable(
                name: "part_lists",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false).Annotation("Sqlite:Autoincrement", true),
                    created_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    created_on = table.Column<long>(type: "INTEGER", nullable: false),
                    modified_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    modified_on = table.Column<long>(type: "INTEGER", nullable: false),
                    hydration_status = table.Column<string>(type: "TEXT", nullable: false),
                    member_count = table.Column<int>(type: "INTEGER", nullable: false),
                    box_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    customer_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    valid_from = table.Column<long>(type: "INTEGER", nullable: false),
                    valid_to = table.Column<long>(type: "INTEGER", nullable: true),
                    document_number = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_part_lists", x => x.id);
                });

            // Creates the spare parts table. Its links to part lists and articles are plain Guid
            // columns with no referential constraint. Deleting a part list leaves its spare part
            // rows in place.
            migrationBuilder.CreateTable(
                name: "article_spareparts",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false).Annotation("Sqlite:Autoincrement", true),
                    created_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    created_on = table.Column<long>(type: "INTEGER", nullable: false),
                    modified_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    modified_on = table.Column<long>(type: "INTEGER", nullable: false),
                    hydration_status = table.Column<string>(type: "TEXT", nullable: false),
                    spare_article_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    quantity = table.Column<int>(type: "INTEGER", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    part_list_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    valid_from = table.Column<long>(type: "INTEGER", nullable: false),
                    valid_to = table.Column<long>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_article_spareparts", x => x.id);
                });

            // Creates the assembly order item table. The part list, target article and responsible
            // user are referenced only by Guid, without constraints.
            migrationBuilder.CreateTable(
                name: "assemble_order_items",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false).Annotation("Sqlite:Autoincrement", true),
                    created_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    created_on = table.Column<long>(type: "INTEGER", nullable: false),
                    modified_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    modified_on = table.Column<long>(type: "INTEGER", nullable: false),
                    part_list_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    assemble_order_code = table.Column<string>(type: "TEXT", nullable: false),
                    assemble_order_date = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    responsible_user_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    target_article_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    quantity = table.Column<int>(type: "INTEGER", nullable: false),
                    is_locked = table.Column<bool>(type: "INTEGER", nullable: false),
                    valid_from = table.Column<long>(type: "INTEGER", nullable: false),
                    valid_to = table.Column<long>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_assemble_order_items", x => x.id);
                });

            // Creates the storage location table. parent_id points back into this table without a
            // constraint, so locations form a tree only as far as the application keeps them
            // consistent.
            migrationBuilder.CreateTable(
                name: "box_locations",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false).Annotation("Sqlite:Autoincrement", true),
                    created_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    created_on = table.Column<long>(type: "INTEGER", nullable: false),
                    modified_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    modified_on = table.Column<long>(type: "INTEGER", nullable: false),
                    location_name = table.Column<string>(type: "TEXT", nullable: false),
                    location_type = table.Column<string>(type: "TEXT", nullable: false),
                    modified_on_utc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    parent_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    sort_order = table.Column<int>(type: "INTEGER", nullable: false),
                    valid_from = table.Column<long>(type: "INTEGER", nullable: false),
                    valid_to = table.Column<long>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_box_locations", x => x.id);
                });

            // Creates the customer table. The price frame, claimant, debtor and financial artifact
            // links are nullable Guids without constraints. accounts_receivable_id and
            // customer_workspace_id are required.
            migrationBuilder.CreateTable(
                name: "customers",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false).Annotation("Sqlite:Autoincrement", true),
                    created_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    created_on = table.Column<long>(type: "INTEGER", nullable: false),
                    modified_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    modified_on = table.Column<long>(type: "INTEGER", nullable: false),
                    valid_from = table.Column<long>(type: "INTEGER", nullable: false),
                    valid_to = table.Column<long>(type: "INTEGER", nullable: true),
                    default_price_frame_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    birth_date = table.Column<DateTime>(type: "TEXT", nullable: true),
                    modified_on_utc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    accounts_receivable_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    authority_name = table.Column<string>(type: "TEXT", nullable: true),
                    authority_number = table.Column<string>(type: "TEXT", nullable: true),
                    claimant_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    company_name = table.Column<string>(type: "TEXT", nullable: true),
                    company_registration_number = table.Column<string>(type: "TEXT", nullable: true),
                    customer_category = table.Column<string>(type: "TEXT", nullable: true),
                    customer_code = table.Column<string>(type: "TEXT", nullable: false),
                    customer_description = table.Column<string>(type: "TEXT", nullable: true),
                    customer_group = table.Column<string>(type: "TEXT", nullable: true),
                    customer_grouping_path = table.Column<string>(type: "TEXT", nullable: true),
                    customer_price_name = table.Column<string>(type: "TEXT", nullable: true),
                    customer_type = table.Column<string>(type: "TEXT", nullable: true),
                    customer_workspace_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    debt_credit_amount = table.Column<long>(type: "INTEGER", nullable: true),
                    debt_ignore_at_bend = table.Column<bool>(type: "INTEGER", nullable: false),
                    debt_record_for_old_customer = table.Column<bool>(type: "INTEGER", nullable: false),
                    debt_total_state = table.Column<int>(type: "INTEGER", nullable: true),
                    debtor_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    debts = table.Column<long>(type: "INTEGER", nullable: true),
                    economic_code = table.Column<string>(type: "TEXT", nullable: true),
                    financial_artifact_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    payment_transaction_type = table.Column<string>(type: "TEXT", nullable: true),
                    postal_code = table.Column<string>(type: "TEXT", nullable: true),
                    registration_number = table.Column<string>(type: "TEXT", nullable: true),
                    second_economic_code = table.Column<string>(type: "TEXT", nullable: true),
                    second_registration_number = table.Column<string>(type: "TEXT", nullable: true),
                    shaparak_tracking_code = table.Column<string>(type: "TEXT", nullable: true),
                    sub_payment_transaction_type = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_customers", x => x.id);
                });

            // Creates the supplier table. It mirrors the customer table but uses
            // accounts_payable_id and inventory_id as its required links.
            migrationBuilder.CreateTable(
                name: "suppliers",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false).Annotation("Sqlite:Autoincrement", true),
                    created_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    created_on = table.Column<long>(type: "INTEGER", nullable: false),
                    modified_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    modified_on = table.Column<long>(type: "INTEGER", nullable: false),
                    valid_from = table.Column<long>(type: "INTEGER", nullable: false),
                    valid_to = table.Column<long>(type: "INTEGER", nullable: true),
                    debt_transaction_type = table.Column<string>(type: "TEXT", nullable: true),
                    default_price_frame_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    modified_on_utc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    accounts_payable_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    authority_name = table.Column<string>(type: "TEXT", nullable: true),
                    authority_number = table.Column<string>(type: "TEXT", nullable: true),
                    bank_account_no = table.Column<string>(type: "TEXT", nullable: true),
                    credit_amount = table.Column<long>(type: "INTEGER", nullable: true),
                    debit_amount = table.Column<long>(type: "INTEGER", nullable: true),
                    debt_folio_id = table.Column<long>(type: "INTEGER", nullable: true),
                    debt_ignore_amount_to = table.Column<long>(type: "INTEGER", nullable: true),
                    debt_logout = table.Column<bool>(type: "INTEGER", nullable: false),
                    debt_record_for_old_folio = table.Column<bool>(type: "INTEGER", nullable: false),
                    debt_total_state = table.Column<int>(type: "INTEGER", nullable: true),
                    economic_code = table.Column<string>(type: "TEXT", nullable: true),
                    financial_artifact_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    inventory_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    payable_check_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    postal_code = table.Column<string>(type: "TEXT", nullable: true),
                    referrer_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    registration_number = table.Column<string>(type: "TEXT", nullable: true),
                    second_economic_code = table.Column<string>(type: "TEXT", nullable: true),
                    second_registration_number = table.Column<string>(type: "TEXT", nullable: true),
                    shaparak_tracking_code = table.Column<string>(type: "TEXT", nullable: true),
                    supplier_category = table.Column<string>(type: "TEXT", nullable: true),
                    supplier_code = table.Column<string>(type: "TEXT", nullable: false),
                    supplier_description = table.Column<string>(type: "TEXT", nullable: true),
                    supplier_grouping_path = table.Column<string>(type: "TEXT", nullable: true),
                    supplier_name = table.Column<string>(type: "TEXT", nullable: false),
                    supplier_type = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_suppliers", x => x.id);
                });

            // Creates the written-off article table. article_id and article_code are both stored,
            // so the code is kept even when it changes on the article. Both are indexed below.
            migrationBuilder.CreateTable(
                name: "written_articles",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false).Annotation("Sqlite:Autoincrement", true),
                    created_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    created_on = table.Column<long>(type: "INTEGER", nullable: false),
                    modified_by_user_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    modified_on = table.Column<long>(type: "INTEGER", nullable: false),
                    valid_from = table.Column<long>(type: "INTEGER", nullable: false),
                    valid_to = table.Column<long>(type: "INTEGER", nullable: true),
                    modified_on_utc = table.Column<DateTime>(type: "TEXT", nullable: false),
                    article_code = table.Column<string>(type: "TEXT", nullable: false),
                    article_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    is_deleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    price_per_unit = table.Column<long>(type: "INTEGER", nullable: false),
                    written_date = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_written_articles", x => x.id);
                });

            // All indexes created here are non-unique. They speed up lookups by parent or article
            // and do not stop duplicate rows.
            migrationBuilder.CreateIndex(
                name: "ix_article_spareparts_part_list_id",
                table: "article_spareparts",
                column: "part_list_id");

            migrationBuilder.CreateIndex(
                name: "ix_article_spareparts_spare_article_id",
                table: "article_spareparts",
                column: "spare_article_id");

            migrationBuilder.CreateIndex(
                name: "ix_part_lists_box_id",
                table: "part_lists",
                column: "box_id");

            migrationBuilder.CreateIndex(
                name: "ix_part_lists_customer_id",
                table: "part_lists",
                column: "customer_id");

            // article_code gets its own index so written-off rows can be found by code without the
            // article id.
            migrationBuilder.CreateIndex(
                name: "ix_written_articles_article_code",
                table: "written_articles",
                column: "article_code");

            migrationBuilder.CreateIndex(
                name: "ix_written_articles_article_id",
                table: "written_articles",
                column: "article_id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops every table created by Up. In SQLite, dropping a table also removes its
            // indexes, so no separate DropIndex calls are needed. No foreign keys exist between
            // these tables, so the drop order does not matter. All rows in them are lost.
            migrationBuilder.DropTable(
                name: "article_spareparts");

            migrationBuilder.DropTable(
                name: "assemble_order_items");

            migrationBuilder.DropTable(
                name: "box_locations");

            migrationBuilder.DropTable(
                name: "customers");

            migrationBuilder.DropTable(
                name: "part_lists");

            migrationBuilder.DropTable(
                name: "suppliers");

            migrationBuilder.DropTable(
                name: "written_articles");
        }

        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Configures one entity with a Guid key generated on add, several integer and text
            /// columns, and two non-unique indexes. The property list must match the columns the
            /// table holds. A property added here without a matching column fails at query time.
            /// </summary>
            internal void ConfigureWideRecordTable(EntityTypeBuilder builder)
            {
                // The key is generated on add, so inserts may leave it unset. Every HasKey call in
                // this class refers back to this same property.
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghr()).HasColumnType(StringTable.adtj());
                // IsRequired makes the model reject null for this string on save, independent of
                // any database constraint.
                builder.Property<string>(StringTable.aghs()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agfy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aght()).HasColumnType(StringTable.adtj());
                // This is the only nullable date-only property in this configuration. Null is a
                // valid stored value.
                builder.Property<DateOnly?>(StringTable.aghu()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agho()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqh()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghp()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.aghx()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghq()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqf()).HasColumnType(StringTable.adtj());
                // HasKey must name a property already declared above. Otherwise the model builder
                // treats it as a new shadow property.
                builder.HasKey(StringTable.acsb());
                // These indexes are non-unique, matching the plain CreateIndex calls in Up.
                builder.HasIndex(StringTable.adpb());
                builder.HasIndex(StringTable.acrz());
                builder.ToTable(StringTable.adok());
            }

            /// <summary>
            /// Configures a smaller entity with two indexed Guid references and the shared
            /// soft-delete flag.
            /// </summary>
            internal void ConfigureLinkedRecordTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adpm()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.HasIndex(StringTable.adpm());
                builder.HasIndex(StringTable.adpb());
                builder.ToTable(StringTable.adol());
            }

            /// <summary>
            /// Configures the widest entity in this class. Three of its required string columns are
            /// indexed. Nullable Guid and DateTime properties here accept null, and every string
            /// marked IsRequired does not.
            /// </summary>
            internal void ConfigureCatalogTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acpg()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acpr()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.acpb()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acqp()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.adao()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acqo()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acpo()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.aghy()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acpz()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqd()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqt()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqb()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acqr()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acpu()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime?>(StringTable.adtk()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acqj()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acpw()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.acrd()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.acrb()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acrf()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acqh()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.acqx()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.acqv()).HasColumnType(StringTable.adtj());
                builder.Property<Guid?>(StringTable.acpd()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acqf()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.acqz()).HasColumnType(StringTable.adtj());
                // Only the key is unique. The three indexes below allow repeated values.
                builder.HasKey(StringTable.acsb());
                builder.HasIndex(StringTable.acpg());
                builder.HasIndex(StringTable.acnh());
                builder.HasIndex(StringTable.acnk());
                builder.ToTable(StringTable.adnb());
            }

            /// <summary>
            /// Configures an entity with a nullable Guid reference and no secondary index. Lookups
            /// other than by key scan the whole table.
            /// </summary>
            internal void ConfigureKeyedSummaryTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.acrk()).HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.acrm()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adna());
            }

            /// <summary>
            /// Configures an entity whose two Guid references are both required and separately
            /// indexed. The pair itself is not unique.
            /// </summary>
            internal void ConfigureIndexedPairTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.acsa()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acry()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.HasIndex(StringTable.acrz());
                builder.HasIndex(StringTable.acry());
                builder.ToTable(StringTable.adoe());
            }

            /// <summary>
            /// The key here is a string and is not generated on add. Callers must supply it, and a
            /// duplicate value is rejected by the primary key on save.
            /// </summary>
            internal void ConfigureMinimalKeyedTable(EntityTypeBuilder builder)
            {
                builder.Property<string>(StringTable.actw()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.aghz()).IsRequired().HasColumnType(StringTable.adsz());
                // Because the key is a string, its comparison follows the database collation, not
                // .NET string comparison.
                builder.HasKey(StringTable.actw());
                builder.ToTable(StringTable.adnc());
            }

            /// <summary>
            /// Configures an entity with three required strings, one nullable Guid and no secondary
            /// index.
            /// </summary>
            internal void ConfigureDocumentRecordTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.agia()).HasColumnType(StringTable.adtj());
                builder.Property<int>(StringTable.actn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.agib()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<Guid?>(StringTable.agic()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agid()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adnd());
            }

            /// <summary>
            /// This entity's key is a long generated on add, not a Guid like the others. Code that
            /// treats every key here as a Guid does not apply to it.
            /// </summary>
            internal void ConfigureCompactRecordTable(EntityTypeBuilder builder)
            {
                builder.Property<long>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.agie()).HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.agif()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.agft()).HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agfu()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.agig()).IsRequired().HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adne());
            }

            /// <summary>
            /// Configures an entity with two boolean flags and two required strings. Like the
            /// others, it keeps the shared integer and TEXT modification columns.
            /// </summary>
            internal void ConfigureTimestampedTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aglc()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adtx());
            }

            /// <summary>
            /// Configures an entity with two required Guid references, a required string and an
            /// int. None of them is indexed, so only the key gives direct lookup.
            /// </summary>
            internal void ConfigureReferenceTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                builder.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                builder.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                builder.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                builder.Property<Guid>(StringTable.agld()).HasColumnType(StringTable.adsz());
                builder.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                builder.Property<string>(StringTable.aglg()).IsRequired().HasColumnType(StringTable.adsz());
                builder.Property<int>(StringTable.aghw()).HasColumnType(StringTable.adtj());
                builder.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                builder.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                builder.HasKey(StringTable.acsb());
                builder.ToTable(StringTable.adtw());
            }
        }
    }
}
