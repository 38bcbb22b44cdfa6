/*
 * Applies and reverts a schema change through Entity Framework Core's migration API. Up rewrites
 * two EmailMessageTemplate rows and creates twelve tables: maintenance and service contracts,
 * their invoices and invoice lines, branches, organizations, period product sales and their
 * details, and two contract join tables. It then adds eight indexes. Down drops the same twelve
 * tables and writes the two template rows again with the same strings but the opposite final
 * boolean. Cascading foreign keys chain deletes, for example from an organization to its service
 * contracts and on to their service invoices, while the database does not check several other ID
 * columns at all.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class ServiceContracts : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rewrites the contract-archive notice template, whose HTML body contains tokens such
            // as {{archive_reason}}, {{archived_at}} and {{contract_number}}. UpdateData emits an
            // UPDATE matched on the Id key and pairs each value with the column name at the same
            // position, so both arrays must keep seven entries in step. Id is set to its own key
            // value and so stays unchanged. If no row has this Id, nothing changes and no error is
            // raised. The last value, written to IsSystem, is false here and true in Down.
            migrationBuilder.UpdateData(
                table: "EmailMessageTemplate",
                keyColumn: "Id",
                keyValue: Guid.Parse("00000000-0000-0000-0005-000000000002"),
                columns: new string[]{
                "Id",
                "Name",
                "Subject",
                "Body",
                "CreatedAt",
                "IsActive",
                "IsSystem"},
                values: new Object[]{
                Guid.Parse("00000000-0000-0000-0005-000000000002"),
                "بایگانی قرارداد",
                "{{user_first_name}}، قرارداد شماره {{contract_number}} با موضوع {{contract_title}} بایگانی شد",
                "<!DOCTYPE html>\n<html dir=\"rtl\" lang=\"fa\">\n<head>\n  <meta charset=\"utf-8\">\n  <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">\n  <title>مدیریت پشتیبانی</title>\n  <style>\n    :root {\n      --navy-900: #0f2545;\n      --navy-800: #1b3a5e;\n      --navy-700: #26507d;\n      --blue-500: #4a90c2;\n      --blue-400: #7ab3d8;\n      --blue-200: #d4e8f5;\n      --blue-100: #edf5fb;\n      --bg: #f0f7fc;\n      --surface: #ffffff;\n      --border: #dde9f3;\n      --border-2: #ccdeed;\n      --text: #0d2137;\n      --text-2: #3d5a77;\n      --text-3: #8aa3bb;\n      --white: #ffffff;\n      --success: #1a7a4a;\n      --success-bg: #e6f5ee;\n      --danger: #b91c1c;\n      --danger-bg: #fef2f2;\n      --warning: #b45309;\n      --warning-bg: #fffbeb;\n    }\n    * { margin: 0; padding: 0; box-sizing: border-box; }\n    body { font-family: system-ui, sans-serif; background: #f5f9fc; color: #0d2137; line-height: 1.5; padding: 1.5rem 1rem 3rem; font-size: 0.9375rem; }\n    .wrap { max-width: 620px; margin: 0 auto; }\n    .card { background: #fff; border: 1px solid #dde9f3; border-radius: 14px; overflow: hidden; box-shadow: 0 1px 3px rgba(15,37,69,0.06), 0 10px 30px rgba(15,37,69,0.06); margin-bottom: 1rem; }\n    .greeting { padding: 1.5rem 1.5rem 0; font-size: 0.9375rem; font-weight: 600; }\n    .greeting span { color: #1b3a5e; }\n    .intro { padding: 0.875rem 1.5rem 0; font-size: 0.875rem; color: #3d5a77; line-height: 1.7; }\n    .intro strong { color: #b91c1c; }\n    .reason-box { margin: 1rem 1.5rem 0; padding: 0.875rem 1.125rem; background: #fef2f2; border: 1px solid #fecaca; border-radius: 9px; border-right: 4px solid #b91c1c; font-size: 0.8125rem; color: #1b3a5e; }\n    .reason-label { font-size: 0.6875rem; font-weight: 700; text-transform: uppercase; margin-bottom: 5px; }\n    .reason-label span { color: #b91c1c; }\n    .rows { padding: 0 1.5rem; margin-top: 1rem; }\n    .row { display: flex; justify-content: space-between; align-items: baseline; gap: 1rem; padding: 0.45rem 0; border-bottom: 1px dashed #edf5fb; font-size: 0.8125rem; }\n    .row:last-child { border-bottom: none; }\n    .lbl { color: #8aa3bb; font-size: 0.75rem; white-space: nowrap; }\n    .val { color: #0d2137; font-weight: 600; text-align: left; }\n    .val.id { font-family: monospace; font-size: 0.8125rem; color: #1b3a5e; word-break: break-all; direction: ltr; }\n    .archived-badge { display: inline-block; background: #f0f7fc; color: #3d5a77; border: 1px solid #dde9f3; border-radius: 5px; padding: 1px 8px; font-size: 0.6875rem; font-weight: 600; }\n    .reminder { margin: 1rem 1.5rem 0; padding: 0.6875rem 1rem; background: #edf5fb; border-radius: 8px; font-size: 0.8125rem; color: #1b3a5e; display: flex; align-items: flex-start; gap: 8px; line-height: 1.6; }\n    .footer { padding: 1.25rem 1.5rem 1.5rem; font-size: 0.8125rem; color: #8aa3bb; border-top: 1px solid #edf5fb; margin-top: 1rem; line-height: 1.9; }\n    .footer a { color: #3d5a77; font-weight: 600; text-decoration: none; }\n    .footer .tick { color: #26507d; font-weight: 700; }\n    .foot { text-align: center; font-size: 0.6875rem; color: #8aa3bb; }\n    @media(max-width:540px) {\n      .row { flex-direction: column; align-items: flex-start; gap: 0.15rem; }\n      .val { text-align: right; }\n    }\n  </style>\n</head>\n<body>\n<div class=\"wrap\">\n  <div class=\"card\">\n    <div class=\"greeting\">{{user_first_name}} عزیز،</div>\n    <div class=\"intro\">قرارداد پشتیبانی زیر با <strong>{{user_full_name}}</strong> بایگانی شده است. جزئیات قرارداد به شرح ذیل است:</div>\n    <div class=\"reason-box\">\n      <div class=\"reason-label\">دلیل بایگانی<span class=\"tick\">{{archive_reason_label}}</span>\n      </div>\n      {{archive_reason}}\n    </div>\n    <div class=\"rows\">\n      <div class=\"row\">\n        <span class=\"lbl\">عنوان قرارداد</span><span class=\"val\">{{contract_title}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">شماره قرارداد</span><span class=\"val id\">{{contract_number}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">بازه تاریخ</span><span class=\"val\">{{start_date}} — {{end_date}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">تاریخ بایگانی</span><span class=\"val\">{{archived_at}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">بایگان</span><span class=\"val\">{{user_full_name}}</span>\n      </div>\n    </div>\n    <div class=\"reminder\">\n      <span>قرارداد بایگانی شده در لیست اصلی نمایش داده نمی‌شود. در صورت نیاز می‌توانید از فیلتر وضعیت در گزارش‌های قرارداد، آن را مشاهده کنید.</span>\n    </div>\n    <div class=\"footer\"><a href=\"{{site_url}}\">مدیریت پشتیبانی طراز</a><br><span class=\"tick\">پیام سامانه</span> — پاسخ به این ایمیل پاسخ داده نمی‌شود.</div>\n  </div>\n  <div class=\"foot\">طراز &mdash; ایمیل خودکار</div>\n</div>\n</body>\n</html>\n\n\n",
                "فراخوان قرارداد بایگانی شد",
                new DateTime(2026, 5, 10, 9, 30, 0, 0, DateTimeKind.Unspecified),
                false});

            // Rewrites the new-contract notice template the same way, keyed on the other Id. Its
            // subject and body contain tokens such as {{contract_title}}, {{branch_name}},
            // {{billing_cycle}}, {{amount}} and {{site_url}}. Both bodies are full right-to-left
            // HTML pages with inline CSS, and at a viewport of 540px or less the media rule stacks
            // each label above its value and right-aligns the value. The last value, written to
            // IsSystem, is true here and false in Down.
            migrationBuilder.UpdateData(
                table: "EmailMessageTemplate",
                keyColumn: "Id",
                keyValue: Guid.Parse("00000000-0000-0000-0005-000000000001"),
                columns: new string[]{
                "Id",
                "Name",
                "Subject",
                "Body",
                "CreatedAt",
                "IsActive",
                "IsSystem"},
                values: new Object[]{
                Guid.Parse("00000000-0000-0000-0005-000000000001"),
                "ایجاد قرارداد جدید",
                "{{user_first_name}}، قرارداد «{{contract_title}}» برای «{{branch_name}}» ثبت شد — {{site_url}}",
                "<!DOCTYPE html>\n<html dir=\"rtl\" lang=\"fa\">\n<head>\n  <meta charset=\"utf-8\">\n  <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">\n  <title>مدیریت پشتیبانی</title>\n  <style>\n    :root {\n      --navy-900: #0f2545;\n      --navy-800: #1b3a5e;\n      --navy-700: #26507d;\n      --blue-500: #4a90c2;\n      --blue-400: #7ab3d8;\n      --blue-200: #d4e8f5;\n      --blue-100: #edf5fb;\n      --bg: #f0f7fc;\n      --surface: #ffffff;\n      --border: #dde9f3;\n      --border-2: #ccdeed;\n      --text: #0d2137;\n      --text-2: #3d5a77;\n      --text-3: #8aa3bb;\n      --white: #ffffff;\n      --success: #1a7a4a;\n      --success-bg: #e6f5ee;\n      --danger: #b91c1c;\n      --danger-bg: #fef2f2;\n      --warning: #b45309;\n      --warning-bg: #fffbeb;\n    }\n    * { margin: 0; padding: 0; box-sizing: border-box; }\n    body { font-family: system-ui, sans-serif; background: #f5f9fc; color: #0d2137; line-height: 1.5; padding: 1.5rem 1rem 3rem; font-size: 0.9375rem; }\n    .wrap { max-width: 620px; margin: 0 auto; }\n    .topbar { display: flex; justify-content: space-between; align-items: center; margin-bottom: 1rem; padding: 0 0.125rem; }\n    .greeting { padding: 1.5rem 1.5rem 0; font-size: 0.9375rem; font-weight: 600; }\n    .greeting span { color: #1b3a5e; }\n    .card { background: #fff; border: 1px solid #dde9f3; border-radius: 14px; overflow: hidden; box-shadow: 0 1px 3px rgba(15,37,69,0.06), 0 10px 30px rgba(15,37,69,0.06); margin-bottom: 1rem; }\n    .intro { padding: 0.875rem 1.5rem 0; font-size: 0.875rem; color: #3d5a77; line-height: 1.7; }\n    .intro strong { color: #b45309; }\n    .rows { padding: 0 1.5rem; margin-top: 1rem; }\n    .row { display: flex; justify-content: space-between; align-items: baseline; gap: 1rem; padding: 0.5rem 0; border-bottom: 1px dashed #edf5fb; font-size: 0.8125rem; }\n    .row:last-child { border-bottom: none; }\n    .lbl { color: #8aa3bb; font-size: 0.75rem; white-space: nowrap; }\n    .val { color: #0d2137; font-weight: 600; text-align: left; }\n    .val.id { font-family: monospace; font-size: 0.8125rem; color: #1b3a5e; word-break: break-all; direction: ltr; }\n    .reminder { margin: 1rem 1.5rem 0; padding: 0.6875rem 1rem; background: #fffbeb; border: 1px solid #fde68a; border-radius: 8px; font-size: 0.8125rem; color: #b45309; display: flex; align-items: flex-start; gap: 8px; line-height: 1.6; }\n    .footer { padding: 1.25rem 1.5rem 1.5rem; font-size: 0.8125rem; color: #8aa3bb; border-top: 1px solid #edf5fb; margin-top: 1rem; line-height: 1.9; }\n    .footer a { color: #3d5a77; font-weight: 600; text-decoration: none; }\n    .footer .tick { color: #26507d; font-weight: 700; }\n    .foot { text-align: center; font-size: 0.6875rem; color: #8aa3bb; }\n    @media(max-width:540px) {\n      .row { flex-direction: column; align-items: flex-start; gap: 0.15rem; }\n      .val { text-align: right; }\n    }\n  </style>\n</head>\n<body>\n<div class=\"wrap\">\n  <div class=\"card\">\n    <div class=\"greeting\">{{user_first_name}} عزیز،</div>\n    <div class=\"intro\">یک قرارداد پشتیبانی جدید در <strong>مدیریت پشتیبانی</strong> ثبت شده است. اطلاعات قرارداد به شرح زیر است:</div>\n    <div class=\"rows\">\n      <div class=\"row\">\n        <span class=\"lbl\">شماره قرارداد</span><span class=\"val id\">{{contract_number}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">عنوان</span><span class=\"val\">{{contract_title}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">شعبه</span><span class=\"val\">{{branch_name}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">بازه تاریخ</span><span class=\"val\">{{start_date}} — {{end_date}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">دوره صورتحساب</span><span class=\"val\">{{billing_cycle}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">مبلغ هر دوره</span><span class=\"val\">{{amount}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">نوع تراکنش مالی</span><span class=\"val\">{{financial_transaction_type_label}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">تاریخ ثبت</span><span class=\"val\">{{created_at}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">ثبت کننده</span><span class=\"val\">{{user_full_name}}</span>\n      </div>\n    </div>\n    <div class=\"reminder\">\n      <span>در صورت نیاز به پیگیری یا اصلاح، می‌توانید از طریق سامانه مدیریت پشتیبانی اقدام کنید.</span>\n    </div>\n    <div class=\"footer\"><a href=\"{{site_url}}\">مدیریت پشتیبانی طراز</a><br><span class=\"tick\">پیام سامانه</span> — پاسخ به این ایمیل پاسخ داده نمی‌شود.</div>\n  </div>\n  <div class=\"foot\">طراز &mdash; ایمیل خودکار</div>\n</div>\n</body>\n</html>\n\n\n",
                "فراخوان قرارداد ثبت شد",
                new DateTime(2026, 5, 10, 9, 0, 0, 0, DateTimeKind.Unspecified),
                true});

            // Maintenance contracts have no foreign keys of their own, so a row can be inserted
            // without any parent row existing. No column has a default value, so every insert must
            // supply each non-nullable column, and Description is the only one that may be null.
            // The counts, Price and MaintenancePeriodDays are 64-bit integers here, whereas the
            // count columns on ServiceContracts are 32-bit. A count of 3,000,000,000 therefore
            // fits this table but not that one.
            migrationBuilder.CreateTable(
                name: "MaintenanceContracts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Title = table.Column<string>(type: "TEXT", maxLength: 512, nullable: false),
                    FinancialTypeLabel = table.Column<string>(type: "TEXT", maxLength: 120, nullable: false),
                    NotifyCustomer = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    StartDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    EndDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Price = table.Column<long>(type: "INTEGER", nullable: false),
                    Description = table.Column<string>(type: "TEXT", maxLength: 256, nullable: true),
                    IsSalesAllowed = table.Column<bool>(type: "INTEGER", nullable: false),
                    ProductsCount = table.Column<long>(type: "INTEGER", nullable: false),
                    SalesCount = table.Column<long>(type: "INTEGER", nullable: false),
                    MaintenancePeriodDays = table.Column<long>(type: "INTEGER", nullable: false),
                    LocalOnly = table.Column<bool>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    IsArchived = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the only key and nothing else is unique, so duplicate titles are
                    // accepted. No check constraint ties StartDate to EndDate or limits Status to
                    // particular numbers. ContractChequeTypes and ContractBranchAccess cascade
                    // from this key, so deleting a contract deletes its rows in both join tables.
                    table.PrimaryKey("PK_MaintenanceContracts", x => x.Id);
                });

            // Maintenance invoices store ContractId, SegmentId, BranchId, CreatedByUserId and
            // LinkedSalesDocumentId as plain columns with no foreign key. The database therefore
            // accepts values that match no row and keeps invoices when a contract is deleted.
            // Status here is text declared with a maximum length of 32, unlike the integer Status
            // on the contract tables. DueDate and LinkedSalesDocumentId are the only nullable
            // columns, and no constraint compares PeriodFrom with PeriodTo.
            migrationBuilder.CreateTable(
                name: "MaintenanceInvoices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceNumber = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    IssueDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    DueDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    ContractId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SegmentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PeriodFrom = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    PeriodTo = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    BranchId = table.Column<long>(type: "INTEGER", nullable: false),
                    ProductsCount = table.Column<int>(type: "INTEGER", nullable: false),
                    SalesCount = table.Column<int>(type: "INTEGER", nullable: false),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    IsSalesAllowed = table.Column<bool>(type: "INTEGER", nullable: false),
                    LinkedSalesDocumentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Status = table.Column<string>(type: "TEXT", maxLength: 32, nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The Id key is the parent of MaintenanceInvoiceLines, whose rows are deleted
                    // along with their invoice. PeriodTo gets its own non-unique index further
                    // down, so several invoices may share the same period end.
                    table.PrimaryKey("PK_MaintenanceInvoices", x => x.Id);
                });

            // Period product sales record a date span from StartAt to FinishAt, a price, a branch
            // and a product variation. SegmentATid is required while SegmentBTid and SegmentCTid
            // may be null, so a sale needs at least its first segment reference. None of these IDs
            // has a foreign key, so the database does not check them against other tables.
            migrationBuilder.CreateTable(
                name: "PeriodProductSales",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    StartAt = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    FinishAt = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    PriceAt = table.Column<long>(type: "INTEGER", nullable: false),
                    BranchId = table.Column<long>(type: "INTEGER", nullable: false),
                    ProductVariationId = table.Column<long>(type: "INTEGER", nullable: false),
                    SegmentATid = table.Column<Guid>(type: "TEXT", nullable: false),
                    SegmentBTid = table.Column<Guid>(type: "TEXT", nullable: true),
                    SegmentCTid = table.Column<Guid>(type: "TEXT", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Each sale may own a row in PeriodProductSaleDetails, which is deleted along
                    // with it. The unique index created later allows at most one such row per
                    // sale.
                    table.PrimaryKey("PK_PeriodProductSales", x => x.Id);
                });

            // Service contracts belong to an organization through the required OrganizationId, the
            // only column here with a foreign key. RefillFinancialTransactionId is optional and
            // SegmentId is required, and the database checks neither against another table.
            // UsageHours and the two maintenance counts are 32-bit integers, while
            // MaintenancePrice and MaintenancePeriodDays are 64-bit.
            migrationBuilder.CreateTable(
                name: "ServiceContracts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Title = table.Column<string>(type: "TEXT", maxLength: 512, nullable: false),
                    FinancialTypeLabel = table.Column<string>(type: "TEXT", maxLength: 120, nullable: false),
                    NotifyCustomer = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    OrganizationId = table.Column<Guid>(type: "TEXT", nullable: false),
                    RefillFinancialTransactionId = table.Column<Guid>(type: "TEXT", nullable: true),
                    StartDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    EndDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    SegmentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    UsageHours = table.Column<int>(type: "INTEGER", nullable: false),
                    MaintenancePrice = table.Column<long>(type: "INTEGER", nullable: false),
                    IsSalesAllowed = table.Column<bool>(type: "INTEGER", nullable: false),
                    MaintenanceProductsCount = table.Column<int>(type: "INTEGER", nullable: false),
                    MaintenanceSalesCount = table.Column<int>(type: "INTEGER", nullable: false),
                    MaintenancePeriodDays = table.Column<long>(type: "INTEGER", nullable: false),
                    LocalOnly = table.Column<bool>(type: "INTEGER", nullable: false),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    IsArchived = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The contract Id is the parent key for ServiceInvoices.ContractId, so
                    // removing a contract also removes its invoices.
                    table.PrimaryKey("PK_ServiceContracts", x => x.Id);
                    // With foreign-key enforcement on, each contract's OrganizationId must match
                    // an existing Organizations.Id, and deleting an organization deletes all of
                    // its contracts. ServiceInvoices in turn cascades from ServiceContracts, so
                    // one organization delete removes contracts and invoices in a single chain.
                    // For example, an organization with two contracts of three invoices each loses
                    // eight dependent rows, unless a ServiceInvoiceLines row still points at one
                    // of those invoices and blocks the delete.
                    table.ForeignKey(
                        name: "FK_ServiceContracts_Organizations_OrganizationId",
                        column: x => x.OrganizationId,
                        principalTable: "Organizations",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Service invoices link to one contract through ContractId, while OrganizationId and
            // SegmentId are plain columns without foreign keys. The database therefore does not
            // check that an invoice's OrganizationId equals the organization of its contract.
            // DueDate and LinkedSalesDocumentId may be null, and Status is text declared with a
            // maximum length of 32.
            migrationBuilder.CreateTable(
                name: "ServiceInvoices",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceNumber = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    IssueDate = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    DueDate = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    ContractId = table.Column<Guid>(type: "TEXT", nullable: false),
                    OrganizationId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SegmentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PeriodFrom = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    PeriodTo = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false),
                    LinkedSalesDocumentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Status = table.Column<string>(type: "TEXT", maxLength: 32, nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The invoice Id is the target of ServiceInvoiceLines.DataSegmentId, whose
                    // constraint has no cascade. With enforcement on, an invoice referenced by
                    // lines cannot be deleted while those lines remain.
                    table.PrimaryKey("PK_ServiceInvoices", x => x.Id);
                    // ContractId must match an existing ServiceContracts.Id, and deleting a
                    // contract deletes its invoices. The index on ContractId created further down
                    // lets this cascade, and lookups of a contract's invoices, find rows without
                    // scanning the table.
                    table.ForeignKey(
                        name: "FK_ServiceInvoices_ServiceContracts_ContractId",
                        column: x => x.ContractId,
                        principalTable: "ServiceContracts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Branches hold naming, banking, fiscal-device and tax settings. OrganizationId is
            // nullable and has no foreign key, so a branch may exist without an organization and
            // is not removed when one is deleted. Name, Code, EffectiveSalesDescription, CreatedAt
            // and every numeric or boolean setting except EffectiveFiscalDeviceId, FiscalDeviceId
            // and TaxClientCode are required and have no defaults. An insert must therefore supply
            // each of them.
            migrationBuilder.CreateTable(
                name: "Branches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    OrganizationId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Name = table.Column<string>(type: "TEXT", maxLength: 120, nullable: false),
                    Code = table.Column<string>(type: "TEXT", maxLength: 32, nullable: false),
                    Status = table.Column<long>(type: "INTEGER", nullable: false),
                    ReadOnly = table.Column<bool>(type: "INTEGER", nullable: false),
                    Address = table.Column<string>(type: "TEXT", maxLength: 256, nullable: true),
                    Region = table.Column<string>(type: "TEXT", maxLength: 32, nullable: true),
                    BankName = table.Column<string>(type: "TEXT", maxLength: 120, nullable: true),
                    AccountNumber = table.Column<string>(type: "TEXT", maxLength: 32, nullable: true),
                    AuxAccountNumber = table.Column<string>(type: "TEXT", maxLength: 32, nullable: true),
                    BillingSection = table.Column<string>(type: "TEXT", maxLength: 64, nullable: true),
                    CentralizedBilling = table.Column<bool>(type: "INTEGER", nullable: false),
                    District = table.Column<string>(type: "TEXT", maxLength: 64, nullable: true),
                    EffectiveCutoffDays = table.Column<long>(type: "INTEGER", nullable: false),
                    EffectiveFiscalDeviceId = table.Column<long>(type: "INTEGER", nullable: true),
                    EffectiveSalesDescription = table.Column<string>(type: "TEXT", maxLength: 512, nullable: false),
                    FiscalDeviceId = table.Column<int>(type: "INTEGER", nullable: true),
                    FiscalDeviceReadOnly = table.Column<bool>(type: "INTEGER", nullable: false),
                    IncomeCategoryId = table.Column<long>(type: "INTEGER", nullable: false),
                    MaintenanceYearDay = table.Column<int>(type: "INTEGER", nullable: false),
                    Nationality = table.Column<long>(type: "INTEGER", nullable: false),
                    Phone = table.Column<string>(type: "TEXT", maxLength: 64, nullable: true),
                    SaleMethod = table.Column<string>(type: "TEXT", maxLength: 8, nullable: true),
                    SalesDescription = table.Column<string>(type: "TEXT", maxLength: 512, nullable: true),
                    SalesPersonName = table.Column<string>(type: "TEXT", maxLength: 150, nullable: true),
                    TaxClientCode = table.Column<long>(type: "INTEGER", nullable: true),
                    TaxRate = table.Column<long>(type: "INTEGER", nullable: false),
                    TaxType = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The Guid Id is the principal key for
                    // ContractBranchAccess.AuthorizedBranchesId, so deleting a branch also deletes
                    // every access row that grants that branch to a contract.
                    table.PrimaryKey("PK_Branches", x => x.Id);
                });

            // Maintenance invoice lines hold an amount against an invoice. InvoiceId is a required
            // plain column with no foreign key, while DataSegmentId is the column constrained to
            // MaintenanceInvoices below. Both are required, so each line needs two Guid values on
            // insert.
            migrationBuilder.CreateTable(
                name: "MaintenanceInvoiceLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    DataSegmentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Id alone is the key, so one invoice may have many lines and the same
                    // DataSegmentId may repeat across lines.
                    table.PrimaryKey("PK_MaintenanceInvoiceLines", x => x.Id);
                    // DataSegmentId must equal an existing MaintenanceInvoices.Id, and deleting
                    // that invoice deletes every line whose DataSegmentId points at it. A line's
                    // InvoiceId plays no part in that cascade.
                    table.ForeignKey(
                        name: "FK_MaintenanceInvoiceLines_MaintenanceInvoices_DataSegmentId",
                        column: x => x.DataSegmentId,
                        principalTable: "MaintenanceInvoices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Organizations carry contact and registration data. EconomicCode and RegistrationCode
            // are required but not unique, so two organizations may share them. ContractId and
            // AdditionalBranchesSegmentId are nullable plain columns with no foreign key.
            migrationBuilder.CreateTable(
                name: "Organizations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    BranchName = table.Column<string>(type: "TEXT", maxLength: 120, nullable: false),
                    BranchCode = table.Column<string>(type: "TEXT", maxLength: 32, nullable: true),
                    ContractId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Address = table.Column<string>(type: "TEXT", maxLength: 256, nullable: true),
                    Phone = table.Column<string>(type: "TEXT", maxLength: 64, nullable: true),
                    Email = table.Column<string>(type: "TEXT", maxLength: 128, nullable: true),
                    PostalCode = table.Column<long>(type: "INTEGER", nullable: true),
                    City = table.Column<string>(type: "TEXT", maxLength: 64, nullable: true),
                    EconomicCode = table.Column<string>(type: "TEXT", maxLength: 32, nullable: false),
                    RegistrationCode = table.Column<string>(type: "TEXT", maxLength: 32, nullable: false),
                    AdditionalBranchesSegmentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Status = table.Column<long>(type: "INTEGER", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The Id key is the parent of ServiceContracts through a cascading foreign
                    // key, which is how deleting an organization removes its contracts and,
                    // through them, their invoices.
                    table.PrimaryKey("PK_Organizations", x => x.Id);
                });

            // Detail rows for a period product sale hold four segment references plus
            // SegmentDepth4Cid. All six columns are required Guids, so a detail row cannot leave
            // any depth empty.
            migrationBuilder.CreateTable(
                name: "PeriodProductSaleDetails",
                columns: table => new
                {
                    ProductSaleId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SegmentDepth1Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    SegmentDepth2Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    SegmentDepth3Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    SegmentDepth4Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    SegmentDepth4Cid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key is the pair (ProductSaleId, SegmentDepth1Id), but the unique index
                    // on ProductSaleId created below allows only one row per sale. For example,
                    // inserting (S, A) and then (S, B) gives two distinct key pairs. The second
                    // insert is still rejected by the unique index, because both rows share
                    // ProductSaleId S.
                    table.PrimaryKey("PK_PeriodProductSaleDetails", x => new { x.ProductSaleId, x.SegmentDepth1Id });
                    // ProductSaleId must match an existing PeriodProductSales.Id, and deleting a
                    // sale deletes its detail row.
                    table.ForeignKey(
                        name: "FK_PeriodProductSaleDetails_PeriodProductSales_ProductSaleId",
                        column: x => x.ProductSaleId,
                        principalTable: "PeriodProductSales",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This join table links maintenance contracts to cheque types, and each pair of IDs
            // may appear only once. ChequeTypesId is a 64-bit integer with no foreign key, so the
            // database accepts any number as a cheque type.
            migrationBuilder.CreateTable(
                name: "ContractChequeTypes",
                columns: table => new
                {
                    ContractsId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ChequeTypesId = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key rejects a duplicate contract and cheque-type pair. Its
                    // index is ordered by ContractsId first, which serves lookups by contract,
                    // while lookups by cheque type rely on the separate index created below.
                    table.PrimaryKey("PK_ContractChequeTypes", x => new { x.ContractsId, x.ChequeTypesId });
                    // Deleting a maintenance contract deletes all of its cheque-type rows.
                    table.ForeignKey(
                        name: "FK_ContractChequeTypes_MaintenanceContracts_ContractsId",
                        column: x => x.ContractsId,
                        principalTable: "MaintenanceContracts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This join table grants branches to maintenance contracts, with foreign keys on both
            // columns, so with enforcement on neither side can refer to a missing row.
            migrationBuilder.CreateTable(
                name: "ContractBranchAccess",
                columns: table => new
                {
                    ContractsId = table.Column<Guid>(type: "TEXT", nullable: false),
                    AuthorizedBranchesId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // As with cheque types, the key index leads with ContractsId, so the separate
                    // AuthorizedBranchesId index below serves queries and cascades that start from
                    // a branch.
                    table.PrimaryKey("PK_ContractBranchAccess", x => new { x.ContractsId, x.AuthorizedBranchesId });
                    // Deleting a branch removes its access rows from every contract.
                    table.ForeignKey(
                        name: "FK_ContractBranchAccess_Branches_AuthorizedBranchesId",
                        column: x => x.AuthorizedBranchesId,
                        principalTable: "Branches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a maintenance contract removes all of its branch grants. With
                    // cascades on both columns, deleting either parent clears the link row.
                    table.ForeignKey(
                        name: "FK_ContractBranchAccess_MaintenanceContracts_ContractsId",
                        column: x => x.ContractsId,
                        principalTable: "MaintenanceContracts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Service invoice lines hold an amount. InvoiceId is required and has no foreign key,
            // while the nullable DataSegmentId is the column tied to ServiceInvoices. A line whose
            // DataSegmentId is null is therefore not linked to any invoice by a constraint.
            migrationBuilder.CreateTable(
                name: "ServiceInvoiceLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    InvoiceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    DataSegmentId = table.Column<Guid>(type: "TEXT", nullable: true),
                    Amount = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Id alone is the key, so an invoice may have any number of lines.
                    table.PrimaryKey("PK_ServiceInvoiceLines", x => x.Id);
                    // No onDelete is given, so the action defaults to NoAction: deleting a
                    // ServiceInvoices row that a line still references fails instead of removing
                    // the line. The same holds when the delete comes from the contract or
                    // organization cascades above, so such lines must be deleted or have
                    // DataSegmentId set to null first.
                    table.ForeignKey(
                        name: "FK_ServiceInvoiceLines_ServiceInvoices_DataSegmentId",
                        column: x => x.DataSegmentId,
                        principalTable: "ServiceInvoices",
                        principalColumn: "Id");
                });

            // Indexes the second column of the ContractBranchAccess key, which the composite key
            // index cannot serve on its own. Finding or cascade-deleting a branch's access rows
            // then avoids a full scan.
            migrationBuilder.CreateIndex(
                name: "IX_ContractBranchAccess_AuthorizedBranchesId",
                table: "ContractBranchAccess",
                column: "AuthorizedBranchesId");

            // Indexes ChequeTypesId for the same reason, though it has no foreign key, so this
            // index only speeds lookups by cheque type.
            migrationBuilder.CreateIndex(
                name: "IX_ContractChequeTypes_ChequeTypesId",
                table: "ContractChequeTypes",
                column: "ChequeTypesId");

            // Indexes the constrained column of MaintenanceInvoiceLines, so deleting an invoice
            // can find the lines to cascade without scanning.
            migrationBuilder.CreateIndex(
                name: "IX_MaintenanceInvoiceLines_DataSegmentId",
                table: "MaintenanceInvoiceLines",
                column: "DataSegmentId");

            // This non-unique index on the period end date serves filters and ordering by
            // PeriodTo, and several invoices may share a value.
            migrationBuilder.CreateIndex(
                name: "IX_MaintenanceInvoices_PeriodTo",
                table: "MaintenanceInvoices",
                column: "PeriodTo");

            // Marked unique, so at most one PeriodProductSaleDetails row exists per sale. This is
            // stricter than the composite key, which on its own would allow one row per sale and
            // depth-1 segment pair.
            migrationBuilder.CreateIndex(
                name: "IX_PeriodProductSaleDetails_ProductSaleId",
                table: "PeriodProductSaleDetails",
                column: "ProductSaleId",
                unique: true);

            // Lets the organization cascade, and queries for an organization's contracts, locate
            // rows by OrganizationId.
            migrationBuilder.CreateIndex(
                name: "IX_ServiceContracts_OrganizationId",
                table: "ServiceContracts",
                column: "OrganizationId");

            // Serves the NoAction check that runs when a service invoice is deleted, which must
            // look for lines whose DataSegmentId still points at it.
            migrationBuilder.CreateIndex(
                name: "IX_ServiceInvoiceLines_DataSegmentId",
                table: "ServiceInvoiceLines",
                column: "DataSegmentId");

            // Serves the cascade from ServiceContracts and queries for a contract's invoices.
            migrationBuilder.CreateIndex(
                name: "IX_ServiceInvoices_ContractId",
                table: "ServiceInvoices",
                column: "ContractId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes the same twelve tables Up created, and every row they hold is lost on
            // rollback. Dropping a table also drops its indexes, so the eight indexes created in
            // Up need no DropIndex calls here.
            migrationBuilder.DropTable(
                name: "Branches");

            // Dropping the two join tables removes every contract-to-branch and
            // contract-to-cheque-type link.
            migrationBuilder.DropTable(
                name: "ContractBranchAccess");

            migrationBuilder.DropTable(
                name: "ContractChequeTypes");

            migrationBuilder.DropTable(
                name: "MaintenanceInvoiceLines");

            migrationBuilder.DropTable(
                name: "Organizations");

            migrationBuilder.DropTable(
                name: "PeriodProductSaleDetails");

            migrationBuilder.DropTable(
                name: "ServiceInvoiceLines");

            migrationBuilder.DropTable(
                name: "MaintenanceContracts");

            migrationBuilder.DropTable(
                name: "MaintenanceInvoices");

            migrationBuilder.DropTable(
                name: "PeriodProductSales");

            migrationBuilder.DropTable(
                name: "ServiceInvoices");

            migrationBuilder.DropTable(
                name: "ServiceContracts");

            // Writes fixed values to the archive template instead of the content the row had
            // before Up, so any later edits to it are overwritten on rollback. The strings match
            // those Up wrote, and the last value, written to IsSystem, becomes true.
            migrationBuilder.UpdateData(
                table: "EmailMessageTemplate",
                keyColumn: "Id",
                keyValue: Guid.Parse("00000000-0000-0000-0005-000000000002"),
                columns: new string[]{
                "Id",
                "Name",
                "Subject",
                "Body",
                "CreatedAt",
                "IsActive",
                "IsSystem"},
                values: new Object[]{
                Guid.Parse("00000000-0000-0000-0005-000000000002"),
                "بایگانی قرارداد",
                "{{user_first_name}}، قرارداد شماره {{contract_number}} با موضوع {{contract_title}} بایگانی شد",
                "<!DOCTYPE html>\n<html dir=\"rtl\" lang=\"fa\">\n<head>\n  <meta charset=\"utf-8\">\n  <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">\n  <title>مدیریت پشتیبانی</title>\n  <style>\n    :root {\n      --navy-900: #0f2545;\n      --navy-800: #1b3a5e;\n      --navy-700: #26507d;\n      --blue-500: #4a90c2;\n      --blue-400: #7ab3d8;\n      --blue-200: #d4e8f5;\n      --blue-100: #edf5fb;\n      --bg: #f0f7fc;\n      --surface: #ffffff;\n      --border: #dde9f3;\n      --border-2: #ccdeed;\n      --text: #0d2137;\n      --text-2: #3d5a77;\n      --text-3: #8aa3bb;\n      --white: #ffffff;\n      --success: #1a7a4a;\n      --success-bg: #e6f5ee;\n      --danger: #b91c1c;\n      --danger-bg: #fef2f2;\n      --warning: #b45309;\n      --warning-bg: #fffbeb;\n    }\n    * { margin: 0; padding: 0; box-sizing: border-box; }\n    body { font-family: system-ui, sans-serif; background: #f5f9fc; color: #0d2137; line-height: 1.5; padding: 1.5rem 1rem 3rem; font-size: 0.9375rem; }\n    .wrap { max-width: 620px; margin: 0 auto; }\n    .card { background: #fff; border: 1px solid #dde9f3; border-radius: 14px; overflow: hidden; box-shadow: 0 1px 3px rgba(15,37,69,0.06), 0 10px 30px rgba(15,37,69,0.06); margin-bottom: 1rem; }\n    .greeting { padding: 1.5rem 1.5rem 0; font-size: 0.9375rem; font-weight: 600; }\n    .greeting span { color: #1b3a5e; }\n    .intro { padding: 0.875rem 1.5rem 0; font-size: 0.875rem; color: #3d5a77; line-height: 1.7; }\n    .intro strong { color: #b91c1c; }\n    .reason-box { margin: 1rem 1.5rem 0; padding: 0.875rem 1.125rem; background: #fef2f2; border: 1px solid #fecaca; border-radius: 9px; border-right: 4px solid #b91c1c; font-size: 0.8125rem; color: #1b3a5e; }\n    .reason-label { font-size: 0.6875rem; font-weight: 700; text-transform: uppercase; margin-bottom: 5px; }\n    .reason-label span { color: #b91c1c; }\n    .rows { padding: 0 1.5rem; margin-top: 1rem; }\n    .row { display: flex; justify-content: space-between; align-items: baseline; gap: 1rem; padding: 0.45rem 0; border-bottom: 1px dashed #edf5fb; font-size: 0.8125rem; }\n    .row:last-child { border-bottom: none; }\n    .lbl { color: #8aa3bb; font-size: 0.75rem; white-space: nowrap; }\n    .val { color: #0d2137; font-weight: 600; text-align: left; }\n    .val.id { font-family: monospace; font-size: 0.8125rem; color: #1b3a5e; word-break: break-all; direction: ltr; }\n    .archived-badge { display: inline-block; background: #f0f7fc; color: #3d5a77; border: 1px solid #dde9f3; border-radius: 5px; padding: 1px 8px; font-size: 0.6875rem; font-weight: 600; }\n    .reminder { margin: 1rem 1.5rem 0; padding: 0.6875rem 1rem; background: #edf5fb; border-radius: 8px; font-size: 0.8125rem; color: #1b3a5e; display: flex; align-items: flex-start; gap: 8px; line-height: 1.6; }\n    .footer { padding: 1.25rem 1.5rem 1.5rem; font-size: 0.8125rem; color: #8aa3bb; border-top: 1px solid #edf5fb; margin-top: 1rem; line-height: 1.9; }\n    .footer a { color: #3d5a77; font-weight: 600; text-decoration: none; }\n    .footer .tick { color: #26507d; font-weight: 700; }\n    .foot { text-align: center; font-size: 0.6875rem; color: #8aa3bb; }\n    @media(max-width:540px) {\n      .row { flex-direction: column; align-items: flex-start; gap: 0.15rem; }\n      .val { text-align: right; }\n    }\n  </style>\n</head>\n<body>\n<div class=\"wrap\">\n  <div class=\"card\">\n    <div class=\"greeting\">{{user_first_name}} عزیز،</div>\n    <div class=\"intro\">قرارداد پشتیبانی زیر با <strong>{{user_full_name}}</strong> بایگانی شده است. جزئیات قرارداد به شرح ذیل است:</div>\n    <div class=\"reason-box\">\n      <div class=\"reason-label\">دلیل بایگانی<span class=\"tick\">{{archive_reason_label}}</span>\n      </div>\n      {{archive_reason}}\n    </div>\n    <div class=\"rows\">\n      <div class=\"row\">\n        <span class=\"lbl\">عنوان قرارداد</span><span class=\"val\">{{contract_title}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">شماره قرارداد</span><span class=\"val id\">{{contract_number}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">بازه تاریخ</span><span class=\"val\">{{start_date}} — {{end_date}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">تاریخ بایگانی</span><span class=\"val\">{{archived_at}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">بایگان</span><span class=\"val\">{{user_full_name}}</span>\n      </div>\n    </div>\n    <div class=\"reminder\">\n      <span>قرارداد بایگانی شده در لیست اصلی نمایش داده نمی‌شود. در صورت نیاز می‌توانید از فیلتر وضعیت در گزارش‌های قرارداد، آن را مشاهده کنید.</span>\n    </div>\n    <div class=\"footer\"><a href=\"{{site_url}}\">مدیریت پشتیبانی طراز</a><br><span class=\"tick\">پیام سامانه</span> — پاسخ به این ایمیل پاسخ داده نمی‌شود.</div>\n  </div>\n  <div class=\"foot\">طراز &mdash; ایمیل خودکار</div>\n</div>\n</body>\n</html>\n\n\n",
                "فراخوان قرارداد بایگانی شد",
                new DateTime(2026, 5, 10, 9, 30, 0, 0, DateTimeKind.Unspecified),
                true});

            // Rewrites the new-contract template the same way and sets its last value, IsSystem,
            // to false. After Up and then Down, this row holds false and the archive row holds
            // true, whatever they held before.
            migrationBuilder.UpdateData(
                table: "EmailMessageTemplate",
                keyColumn: "Id",
                keyValue: Guid.Parse("00000000-0000-0000-0005-000000000001"),
                columns: new string[]{
                "Id",
                "Name",
                "Subject",
                "Body",
                "CreatedAt",
                "IsActive",
                "IsSystem"},
                values: new Object[]{
                Guid.Parse("00000000-0000-0000-0005-000000000001"),
                "ایجاد قرارداد جدید",
                "{{user_first_name}}، قرارداد «{{contract_title}}» برای «{{branch_name}}» ثبت شد — {{site_url}}",
                "<!DOCTYPE html>\n<html dir=\"rtl\" lang=\"fa\">\n<head>\n  <meta charset=\"utf-8\">\n  <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">\n  <title>مدیریت پشتیبانی</title>\n  <style>\n    :root {\n      --navy-900: #0f2545;\n      --navy-800: #1b3a5e;\n      --navy-700: #26507d;\n      --blue-500: #4a90c2;\n      --blue-400: #7ab3d8;\n      --blue-200: #d4e8f5;\n      --blue-100: #edf5fb;\n      --bg: #f0f7fc;\n      --surface: #ffffff;\n      --border: #dde9f3;\n      --border-2: #ccdeed;\n      --text: #0d2137;\n      --text-2: #3d5a77;\n      --text-3: #8aa3bb;\n      --white: #ffffff;\n      --success: #1a7a4a;\n      --success-bg: #e6f5ee;\n      --danger: #b91c1c;\n      --danger-bg: #fef2f2;\n      --warning: #b45309;\n      --warning-bg: #fffbeb;\n    }\n    * { margin: 0; padding: 0; box-sizing: border-box; }\n    body { font-family: system-ui, sans-serif; background: #f5f9fc; color: #0d2137; line-height: 1.5; padding: 1.5rem 1rem 3rem; font-size: 0.9375rem; }\n    .wrap { max-width: 620px; margin: 0 auto; }\n    .topbar { display: flex; justify-content: space-between; align-items: center; margin-bottom: 1rem; padding: 0 0.125rem; }\n    .greeting { padding: 1.5rem 1.5rem 0; font-size: 0.9375rem; font-weight: 600; }\n    .greeting span { color: #1b3a5e; }\n    .card { background: #fff; border: 1px solid #dde9f3; border-radius: 14px; overflow: hidden; box-shadow: 0 1px 3px rgba(15,37,69,0.06), 0 10px 30px rgba(15,37,69,0.06); margin-bottom: 1rem; }\n    .intro { padding: 0.875rem 1.5rem 0; font-size: 0.875rem; color: #3d5a77; line-height: 1.7; }\n    .intro strong { color: #b45309; }\n    .rows { padding: 0 1.5rem; margin-top: 1rem; }\n    .row { display: flex; justify-content: space-between; align-items: baseline; gap: 1rem; padding: 0.5rem 0; border-bottom: 1px dashed #edf5fb; font-size: 0.8125rem; }\n    .row:last-child { border-bottom: none; }\n    .lbl { color: #8aa3bb; font-size: 0.75rem; white-space: nowrap; }\n    .val { color: #0d2137; font-weight: 600; text-align: left; }\n    .val.id { font-family: monospace; font-size: 0.8125rem; color: #1b3a5e; word-break: break-all; direction: ltr; }\n    .reminder { margin: 1rem 1.5rem 0; padding: 0.6875rem 1rem; background: #fffbeb; border: 1px solid #fde68a; border-radius: 8px; font-size: 0.8125rem; color: #b45309; display: flex; align-items: flex-start; gap: 8px; line-height: 1.6; }\n    .footer { padding: 1.25rem 1.5rem 1.5rem; font-size: 0.8125rem; color: #8aa3bb; border-top: 1px solid #edf5fb; margin-top: 1rem; line-height: 1.9; }\n    .footer a { color: #3d5a77; font-weight: 600; text-decoration: none; }\n    .footer .tick { color: #26507d; font-weight: 700; }\n    .foot { text-align: center; font-size: 0.6875rem; color: #8aa3bb; }\n    @media(max-width:540px) {\n      .row { flex-direction: column; align-items: flex-start; gap: 0.15rem; }\n      .val { text-align: right; }\n    }\n  </style>\n</head>\n<body>\n<div class=\"wrap\">\n  <div class=\"card\">\n    <div class=\"greeting\">{{user_first_name}} عزیز،</div>\n    <div class=\"intro\">یک قرارداد پشتیبانی جدید در <strong>مدیریت پشتیبانی</strong> ثبت شده است. اطلاعات قرارداد به شرح زیر است:</div>\n    <div class=\"rows\">\n      <div class=\"row\">\n        <span class=\"lbl\">شماره قرارداد</span><span class=\"val id\">{{contract_number}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">عنوان</span><span class=\"val\">{{contract_title}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">شعبه</span><span class=\"val\">{{branch_name}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">بازه تاریخ</span><span class=\"val\">{{start_date}} — {{end_date}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">دوره صورتحساب</span><span class=\"val\">{{billing_cycle}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">مبلغ هر دوره</span><span class=\"val\">{{amount}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">نوع تراکنش مالی</span><span class=\"val\">{{financial_transaction_type_label}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">تاریخ ثبت</span><span class=\"val\">{{created_at}}</span>\n      </div>\n      <div class=\"row\">\n        <span class=\"lbl\">ثبت کننده</span><span class=\"val\">{{user_full_name}}</span>\n      </div>\n    </div>\n    <div class=\"reminder\">\n      <span>در صورت نیاز به پیگیری یا اصلاح، می‌توانید از طریق سامانه مدیریت پشتیبانی اقدام کنید.</span>\n    </div>\n    <div class=\"footer\"><a href=\"{{site_url}}\">مدیریت پشتیبانی طراز</a><br><span class=\"tick\">پیام سامانه</span> — پاسخ به این ایمیل پاسخ داده نمی‌شود.</div>\n  </div>\n  <div class=\"foot\">طراز &mdash; ایمیل خودکار</div>\n</div>\n</body>\n</html>\n\n\n",
                "فراخوان قرارداد ثبت شد",
                new DateTime(2026, 5, 10, 9, 0, 0, 0, DateTimeKind.Unspecified),
                false});
        }
    }
}
