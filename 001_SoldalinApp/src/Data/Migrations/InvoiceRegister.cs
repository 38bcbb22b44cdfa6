/*
 * Creates the local SQLite schema for invoices and their related records, and describes a matching
 * set of entity configurations. Up creates nine tables, each keyed on one column, and then adds
 * four non-unique indexes on link columns. Down drops the same nine tables. No foreign keys are
 * declared, so the drop order carries no dependency, and link columns such as
 * items.invoice_header_id are plain columns that code must keep consistent. The nested
 * TableConfigurations class has nine methods that each set up one entity on a supplied
 * EntityTypeBuilder; they share no state.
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
    /// <inheritdoc />
    public partial class InvoiceRegister : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The row is keyed by a Guid stored as TEXT, and local_seq and server_seq are ordinary
            // columns outside the key. server_seq is nullable, so a row can be written before any
            // value for it is known, while is_synced is a required flag. entity_type and entity_id
            // are both nullable, so an event need not point at any row, and nothing in the schema
            // ties entity_id to another table.
            migrationBuilder.CreateTable(
                name: "archive_events",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    event_type = table.Column<int>(type: "INTEGER", nullable: false),
                    entity_type = table.Column<string>(type: "TEXT", nullable: true),
                    entity_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    metadata_json = table.Column<string>(type: "TEXT", nullable: true),
                    ip_address = table.Column<string>(type: "TEXT", nullable: true),
                    occurred_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_synced = table.Column<bool>(type: "INTEGER", nullable: false),
                    local_seq = table.Column<long>(type: "INTEGER", nullable: false).Annotation("Sqlite:Autoincrement", true),
                    server_seq = table.Column<long>(type: "INTEGER", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_archive_events", x => x.id);
                });

            // Holds only an id, a creation time and two required flags. The bool columns are
            // INTEGER because SQLite has no boolean type, and EF Core reads and writes them as 0
            // and 1.
            migrationBuilder.CreateTable(
                name: "companies",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_synced = table.Column<bool>(type: "INTEGER", nullable: false),
                    is_active = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_companies", x => x.id);
                });

            // This table is keyed by the code string itself, so each currency code can appear at
            // most once. Inserting a second row for the same code fails on the primary key rather
            // than adding a row. rate_to_rial is a 64-bit integer, so rates are whole numbers: a
            // rate of 425000 is stored exactly, and a fractional rate cannot be held.
            migrationBuilder.CreateTable(
                name: "currency_rates",
                columns: table => new
                {
                    code = table.Column<string>(type: "TEXT", nullable: false),
                    rate_to_rial = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_currency_rates", x => x.code);
                });

            // The currency rate and the amounts are copied into the header row as longs at issue.
            // Later edits to currency_rates leave existing headers unchanged, because nothing
            // links the two tables. The maxLength values on invoice_number, tax_settlement_number
            // and currency_code are model metadata; SQLite does not enforce lengths on TEXT, so
            // longer values are only stopped by checks made before saving. The settlement,
            // service-period and customer_id columns are nullable, so headers without them can
            // leave these empty.
            migrationBuilder.CreateTable(
                name: "invoice_headers",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    header_kind = table.Column<string>(type: "TEXT", nullable: false),
                    owner_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    invoice_number = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    tax_settlement_number = table.Column<string>(type: "TEXT", maxLength: 40, nullable: true),
                    moadian_rendered = table.Column<bool>(type: "INTEGER", nullable: false),
                    issue_date = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    record_date = table.Column<DateTime>(type: "TEXT", nullable: false),
                    invoice_subject = table.Column<int>(type: "INTEGER", nullable: false),
                    payment_method = table.Column<int>(type: "INTEGER", nullable: false),
                    settlement_method = table.Column<int>(type: "INTEGER", nullable: false),
                    settlement_day_type = table.Column<int>(type: "INTEGER", nullable: true),
                    settlement_custom_days = table.Column<int>(type: "INTEGER", maxLength: 4, nullable: true),
                    settlement_due_date = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    service_period_from = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    service_period_to = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    service_description = table.Column<string>(type: "TEXT", nullable: true),
                    currency_code = table.Column<string>(type: "TEXT", maxLength: 10, nullable: false),
                    currency_rate_to_rial_at_issue = table.Column<long>(type: "INTEGER", nullable: false),
                    total_amount = table.Column<long>(type: "INTEGER", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_synced = table.Column<bool>(type: "INTEGER", nullable: false),
                    server_seq = table.Column<long>(type: "INTEGER", nullable: true),
                    customer_id = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Only id forms the key, and invoice_number has no unique index. Two headers
                    // may therefore hold the same number unless the writing code prevents it.
                    table.PrimaryKey("PK_invoice_headers", x => x.id);
                });

            // Each row pairs one invoice_item_id with one option_usage_id and carries its own
            // amount and tax_amount as longs. Both link columns are required but have no foreign
            // key; each is indexed after the tables are created.
            migrationBuilder.CreateTable(
                name: "invoice_item_options",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    invoice_item_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    option_usage_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    is_freebee = table.Column<bool>(type: "INTEGER", nullable: false),
                    is_added = table.Column<bool>(type: "INTEGER", nullable: false),
                    quantity_used = table.Column<int>(type: "INTEGER", nullable: false),
                    amount = table.Column<long>(type: "INTEGER", nullable: false),
                    tax_amount = table.Column<long>(type: "INTEGER", nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_synced = table.Column<bool>(type: "INTEGER", nullable: false),
                    server_seq = table.Column<long>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_invoice_item_options", x => x.id);
                });

            // The *_at_issue columns hold money figures fixed when the item was issued, as 64-bit
            // integers. Nothing in the schema relates value, tax and total to each other, so their
            // consistency rests on the code that writes rows. catalog_item_id is a long while
            // invoice_header_id and option_id are Guids. display_order is required, which gives
            // every item an explicit position.
            migrationBuilder.CreateTable(
                name: "items",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    catalog_item_id = table.Column<long>(type: "INTEGER", nullable: false),
                    invoice_header_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    description = table.Column<string>(type: "TEXT", maxLength: 500, nullable: false),
                    quantity = table.Column<int>(type: "INTEGER", nullable: false),
                    fee_at_issue = table.Column<long>(type: "INTEGER", nullable: false),
                    charge_at_issue = table.Column<long>(type: "INTEGER", nullable: false),
                    value_at_issue = table.Column<long>(type: "INTEGER", nullable: false),
                    tax_amount_at_issue = table.Column<long>(type: "INTEGER", nullable: false),
                    total_with_tax_at_issue = table.Column<long>(type: "INTEGER", nullable: false),
                    is_freebee = table.Column<bool>(type: "INTEGER", nullable: false),
                    tax_rule_type = table.Column<string>(type: "TEXT", nullable: false),
                    ifrs_item_code = table.Column<string>(type: "TEXT", maxLength: 64, nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_synced = table.Column<bool>(type: "INTEGER", nullable: false),
                    server_seq = table.Column<long>(type: "INTEGER", nullable: true),
                    option_id = table.Column<Guid>(type: "TEXT", nullable: true),
                    display_order = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_items", x => x.id);
                });

            // Apart from created_at, the timestamps here are long columns with an _ms suffix
            // rather than DateTime TEXT, and amsent_ms is the only nullable one. currency_rate is
            // a 32-bit int, unlike the long rate columns in invoice_headers and currency_rates. A
            // value copied from those columns must therefore fit within 2,147,483,647.
            // payload_hash32 is required, with a 32-character limit recorded in the model only.
            migrationBuilder.CreateTable(
                name: "moadian_invoice_details",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    company_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    archive_event_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    document_type = table.Column<string>(type: "TEXT", nullable: false),
                    original_tax_id = table.Column<string>(type: "TEXT", maxLength: 64, nullable: true),
                    external_tax_id = table.Column<string>(type: "TEXT", maxLength: 64, nullable: true),
                    issue_date_ms = table.Column<long>(type: "INTEGER", nullable: false),
                    source_date_ms = table.Column<long>(type: "INTEGER", nullable: false),
                    subject = table.Column<int>(type: "INTEGER", nullable: false),
                    customer_id_type = table.Column<int>(type: "INTEGER", nullable: false),
                    payment_method = table.Column<int>(type: "INTEGER", nullable: false),
                    settlement_method = table.Column<int>(type: "INTEGER", nullable: false),
                    service_start_ms = table.Column<long>(type: "INTEGER", nullable: false),
                    service_end_ms = table.Column<long>(type: "INTEGER", nullable: false),
                    amsent_ms = table.Column<long>(type: "INTEGER", nullable: true),
                    customer_country_code = table.Column<string>(type: "TEXT", maxLength: 10, nullable: false),
                    currency_code = table.Column<string>(type: "TEXT", maxLength: 10, nullable: false),
                    currency_rate = table.Column<int>(type: "INTEGER", nullable: false),
                    total_value = table.Column<long>(type: "INTEGER", nullable: false),
                    total_tax = table.Column<long>(type: "INTEGER", nullable: false),
                    total_discount = table.Column<long>(type: "INTEGER", nullable: false),
                    total_amount_due = table.Column<long>(type: "INTEGER", nullable: false),
                    header_discount = table.Column<long>(type: "INTEGER", nullable: false),
                    invoice_reference_number = table.Column<string>(type: "TEXT", nullable: false),
                    line_item_total_discount = table.Column<long>(type: "INTEGER", nullable: false),
                    header_param1 = table.Column<string>(type: "TEXT", nullable: false),
                    header_param2 = table.Column<string>(type: "TEXT", nullable: false),
                    header_exchange_param1 = table.Column<string>(type: "TEXT", nullable: false),
                    client_type = table.Column<int>(type: "INTEGER", nullable: false),
                    client_version = table.Column<string>(type: "TEXT", nullable: false),
                    payload_hash32 = table.Column<string>(type: "TEXT", maxLength: 32, nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_synced = table.Column<bool>(type: "INTEGER", nullable: false),
                    server_seq = table.Column<long>(type: "INTEGER", nullable: true),
                    reason = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_moadian_invoice_details", x => x.id);
                });

            // A narrower record in which archive_event_id, reference_id, source_date_ms and
            // account_uid are all required. reference_id has a 64-character limit and account_uid
            // a 32-character limit, both recorded in the model.
            migrationBuilder.CreateTable(
                name: "moadian_invoice_details_lite",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    archive_event_id = table.Column<Guid>(type: "TEXT", nullable: false),
                    reference_id = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    source_date_ms = table.Column<long>(type: "INTEGER", nullable: false),
                    account_uid = table.Column<string>(type: "TEXT", maxLength: 32, nullable: false),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_synced = table.Column<bool>(type: "INTEGER", nullable: false),
                    server_seq = table.Column<long>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_moadian_invoice_details_lite", x => x.id);
                });

            // bank_name, account_number and iban are required, with limits of 250, 50 and 50
            // recorded in the model. duration and expire_date_ms are nullable independently, so a
            // row may hold either, both or neither. iss_header_id is a required Guid with no
            // foreign key.
            migrationBuilder.CreateTable(
                name: "moadian_invoice_payments",
                columns: table => new
                {
                    id = table.Column<Guid>(type: "TEXT", nullable: false),
                    bank_name = table.Column<string>(type: "TEXT", maxLength: 250, nullable: false),
                    account_number = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    iban = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    create_date_ms = table.Column<long>(type: "INTEGER", nullable: false),
                    duration = table.Column<int>(type: "INTEGER", nullable: true),
                    expire_date_ms = table.Column<long>(type: "INTEGER", nullable: true),
                    created_at = table.Column<DateTime>(type: "TEXT", nullable: false),
                    is_synced = table.Column<bool>(type: "INTEGER", nullable: false),
                    server_seq = table.Column<long>(type: "INTEGER", nullable: true),
                    iss_header_id = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_moadian_invoice_payments", x => x.id);
                });

            // None of the four indexes is unique, so repeated values in these columns are allowed.
            // The indexes only serve lookups, such as finding every option row of one item by
            // invoice_item_id.
            migrationBuilder.CreateIndex(
                name: "IX_invoice_item_options_invoice_item_id",
                table: "invoice_item_options",
                column: "invoice_item_id");

            // option_usage_id gets its own single-column index rather than a composite with
            // invoice_item_id. A query filtering by either column alone can then use an index.
            migrationBuilder.CreateIndex(
                name: "IX_invoice_item_options_option_usage_id",
                table: "invoice_item_options",
                column: "option_usage_id");

            // Lets items be found by catalog entry without a full scan; many items may share one
            // catalog_item_id.
            migrationBuilder.CreateIndex(
                name: "IX_items_catalog_item_id",
                table: "items",
                column: "catalog_item_id");

            // Supports loading all items of one header. Since no foreign key exists, deleting a
            // header leaves its items in place unless code removes them as well.
            migrationBuilder.CreateIndex(
                name: "IX_items_invoice_header_id",
                table: "items",
                column: "invoice_header_id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each table created in Up is dropped here. Because Up declares no foreign keys, the
            // sequence of drops carries no dependency. In SQLite, dropping a table also removes
            // its indexes, so the four indexes need no separate drop.
            migrationBuilder.DropTable(
                name: "archive_events");

            migrationBuilder.DropTable(
                name: "companies");

            migrationBuilder.DropTable(
                name: "currency_rates");

            // This runs before items is dropped, which is valid only while no foreign key points
            // from items to invoice_headers.
            migrationBuilder.DropTable(
                name: "invoice_headers");

            migrationBuilder.DropTable(
                name: "invoice_item_options");

            migrationBuilder.DropTable(
                name: "items");

            migrationBuilder.DropTable(
                name: "moadian_invoice_details");

            migrationBuilder.DropTable(
                name: "moadian_invoice_details_lite");

            migrationBuilder.DropTable(
                name: "moadian_invoice_payments");
        }

        [Serializable]
        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// Configures one entity on the supplied builder with ten properties, a Guid key and a
            /// table name, all named through StringTable calls. Property&lt;T&gt; with a name adds
            /// a shadow property of type T when the entity has no CLR member of that name. If such
            /// a member exists, T must match its type. Like every method here except
            /// ConfigureCodeKeyedTable, it includes the acsb Guid key, an acyt DateTime, an admk
            /// bool, an agfn long and an agfo DateTime.
            /// </summary>
            internal void ConfigureCoreRecordTable(EntityTypeBuilder entity)
            {
                // ValueGeneratedOnAdd lets EF Core generate the Guid when a new entity is added
                // with its key unset, so callers need not assign ids. A key value the caller did
                // set is kept.
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                // In every method here, long, int and bool properties use the adtj column type,
                // while Guid, DateTime, DateOnly and string properties use adsz. New properties
                // that follow this split stay consistent with the rest of the model.
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.aggg()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.adqo()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                // Guid? makes adql the only optional column in this method. Every other property
                // here is a non-nullable value type and so maps to a required column.
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

                // Makes acsb the primary key, so EF Core refuses to track two entities with the
                // same Guid in one context.
                entity.HasKey(StringTable.acsb());

                // Each of the nine methods passes a different StringTable name to ToTable, so no
                // two entities configured here share a table.
                entity.ToTable(StringTable.admu());
            }

            /// <summary>
            /// Configures eight properties on one table: the shared key, timestamps and flags, two
            /// bools (acox and admk), an int and one required string.
            /// </summary>
            internal void ConfigureSimpleRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // IsRequired(true) is needed because, with nullable annotations disabled, a string
                // property is optional by default. Without it the column would accept NULL.
                entity.Property<string>(StringTable.acnk()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acyf()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());

                entity.ToTable(StringTable.admv());
            }

            /// <summary>
            /// This method differs from the others in two ways. The key is the actw string with no
            /// value generation, so each entity must have that value set before it is added. EF
            /// Core will not track an entity whose key is null. The method also configures only two
            /// properties and none of the shared acyt, admk, agfn or agfo ones.
            /// </summary>
            internal void ConfigureCodeKeyedTable(EntityTypeBuilder entity)
            {
                entity.Property<string>(StringTable.actw()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggh()).HasColumnType(StringTable.adtj());

                // EF Core compares string keys ordinally when tracking, so two codes that differ
                // only in letter case count as different keys.
                entity.HasKey(StringTable.actw());

                entity.ToTable(StringTable.admw());
            }

            /// <summary>
            /// Configures eighteen properties, six of which are required strings: acvs, acnh, acvq,
            /// acnk, acnz and acvt. The DateOnly? acwf is the only optional column. Every numeric
            /// property is a long or a bool.
            /// </summary>
            internal void ConfigureExtendedRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvs()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acvv()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnh()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                // The ? makes this date optional; the DateOnly properties without it in the other
                // methods are required.
                entity.Property<DateOnly?>(StringTable.acwf()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acwd()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acvz()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acwb()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acvq()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acvx()).HasColumnType(StringTable.adtj());
                // acnk is also configured as a required string in ConfigureSimpleRecordTable and
                // ConfigureDetailedRecordTable. A change to its type here affects only this
                // entity.
                entity.Property<string>(StringTable.acnk()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnz()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acvt()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());

                entity.ToTable(StringTable.admx());
            }

            /// <summary>
            /// Configures ten properties, including two required DateOnly values (acvh and acvf)
            /// and one optional DateOnly? (aggj). Nothing here relates the three dates, so any
            /// ordering between them is left to the calling code.
            /// </summary>
            internal void ConfigureScheduledRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acvh()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.aggi()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<DateOnly?>(StringTable.aggj()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acvf()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // acuq is this method's only string and is required; the other properties are
                // non-nullable value types apart from aggj.
                entity.Property<string>(StringTable.acuq()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());

                entity.ToTable(StringTable.admy());
            }

            /// <summary>
            /// Configures sixteen properties, all of non-nullable types or required strings, so
            /// none of its columns accept NULL. It holds two bools (admk and acxq), two ints and
            /// five longs.
            /// </summary>
            internal void ConfigureDetailedRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acxo()).HasColumnType(StringTable.adtj());
                entity.Property<DateOnly>(StringTable.acxb()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acnh()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                // A second bool beside admk; both map to the adtj column type like the other
                // numeric properties.
                entity.Property<bool>(StringTable.acxq()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acwz()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                entity.Property<string>(StringTable.acnk()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.acxm()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.acxe()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.acxk()).HasColumnType(StringTable.adtj());

                entity.HasKey(StringTable.acsb());

                entity.ToTable(StringTable.admz());
            }

            /// <summary>
            /// Configures ten non-nullable properties and adds two indexes beside the key: one on
            /// the DateOnly adow and one on the Guid adoy.
            /// </summary>
            internal void ConfigureIndexedRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.adow()).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.aggk()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.aggl()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());

                // HasIndex without IsUnique gives a non-unique index, so several rows may share
                // the same adow date. The index speeds lookups by that column.
                entity.HasIndex(StringTable.adow());

                // adoy is also indexed in ConfigureLinkedRecordTable, where it is again a required
                // Guid.
                entity.HasIndex(StringTable.adoy());

                entity.ToTable(StringTable.adoo());
            }

            /// <summary>
            /// Configures sixteen properties: three bools (admk, aggn and aggo), one required
            /// string (aggm) and two optional Guids (aggq and adql), with the rest required. It
            /// adds one index, on adoy.
            /// </summary>
            internal void ConfigureLinkedRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.aggm()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.aggn()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.aggo()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggp()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                // aggq and adql are the only Guid? properties in this method, so they are its only
                // columns that accept NULL.
                entity.Property<Guid?>(StringTable.aggq()).HasColumnType(StringTable.adsz());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());

                // Only adoy is indexed here, although acva is also a required Guid. In
                // ConfigureLargeRecordTable, acva does get an index.
                entity.HasIndex(StringTable.adoy());

                entity.ToTable(StringTable.adon());
            }

            /// <summary>
            /// Configures twenty properties, the most of any method, and indexes adpb and acva.
            /// acou and acuy are its required strings, and adql is its only optional column.
            /// </summary>
            internal void ConfigureLargeRecordTable(EntityTypeBuilder entity)
            {
                entity.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.aggr()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggs()).HasColumnType(StringTable.adtj());
                entity.Property<DateOnly>(StringTable.aggt()).HasColumnType(StringTable.adsz());
                entity.Property<int>(StringTable.aebs()).HasColumnType(StringTable.adtj());
                entity.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggu()).HasColumnType(StringTable.adtj());
                entity.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.aggv()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.aggw()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.aggx()).HasColumnType(StringTable.adtj());
                // Marks acou as required; without IsRequired(true), this string would map to a
                // nullable column under the disabled nullable context.
                entity.Property<string>(StringTable.acou()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<string>(StringTable.acuy()).IsRequired(true).HasColumnType(StringTable.adsz());
                entity.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
                entity.Property<long>(StringTable.aggy()).HasColumnType(StringTable.adtj());
                entity.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
                entity.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                entity.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                entity.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());

                entity.HasKey(StringTable.acsb());

                // A non-unique index on the adpb Guid, which serves lookups of rows by that value.
                entity.HasIndex(StringTable.adpb());

                // acva is indexed here as well, so lookups by either adpb or acva can use an index
                // in this table.
                entity.HasIndex(StringTable.acva());

                // Maps the entity to the adoj table name; EF Core uses the same name when it
                // generates SQL for this entity.
                entity.ToTable(StringTable.adoj());
            }
        }
    }
}
