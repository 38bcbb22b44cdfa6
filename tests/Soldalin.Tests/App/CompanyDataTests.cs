/*
 * Runs the dashboard, notifications, record deletion, Excel and CSV export and preview, reports,
 * backups and new-company seeding through the dispatcher, each on a test host of its own. Most
 * tests start from Open, which builds a small set of books: one fiscal year, cash and sales
 * accounts, a customer, a warehouse, an item, a posted sale and a voucher. Each later assertion
 * rests on the numbers that data gives. The two seeding tests start instead from TestHost.Seeded
 * or from an opened, unseeded company. Every test disposes its host with await using.
 */
using ClosedXML.Excel;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Soldalin.App;
using Soldalin.App.Company;
using Soldalin.App.Metadata;
using Soldalin.App.Reports;
using Soldalin.Domain;
using Xunit;
using SessionInfo = Soldalin.App.SessionInfo;

namespace Soldalin.Tests.App;

/// <summary>Jobs 4–6, 25, 48, 53: dashboard and notifications, records, Excel, reports, backups and
/// the new company's checks, on the test's own data.</summary>
public class CompanyDataTests
{
    /// <summary>
    /// Read once for the class; every fixture date is an offset from it, so the data falls inside
    /// the year Open creates whatever day the tests run.
    /// </summary>
    private static readonly DateOnly Today = new SystemClock().Today;

    /// <summary>
    /// Carries the host, the administrator session and the entities that tests refer to by id.
    /// </summary>
    private sealed record Books(TestHost Host, SessionInfo Admin, Party Customer, Item Phone, Account Cash, Voucher Voucher);

    /// <summary>A year around today, a posted sale of 500, a voucher of 5 on the customer and an item
    /// below its minimum stock.</summary>
    private static async Task<Books> Open()
    {
        var (host, admin) = await TestHost.Started();
        // The year runs from 200 days back to 160 ahead, so both Today and the stock date 30 days
        // back fall inside it.
        var year = await host.AddYear(Today.AddDays(-200), Today.AddDays(160));
        var cash = await host.AddAccount("1110", AccountType.Asset, SystemAccounts.Cash);
        var sales = await host.AddAccount("6110", AccountType.Revenue, SystemAccounts.Sales);
        var customer = new Party { Code = "C1", Name = "Reza", Roles = PartyRole.Customer };
        var main = new Warehouse { Code = "W1", Name = "main", IsDefault = true };
        var phone = new Item { Code = "P1", Name = "phone", SalePrice = 1000, MinStock = 20 };
        // The posted sale of 500 dated today is the figure the dashboard test expects as today's
        // sales.
        var sale = new Invoice { Kind = InvoiceKind.Sale, Status = InvoiceStatus.Posted, Number = "S1", Date = Today, PartyId = customer.Id,
            WarehouseId = main.Id, Total = 500 };
        // The voucher debits 5 to cash against the customer; the dashboard test expects this 5,
        // not the 500 sale, as receivables.
        var voucher = new Voucher { FiscalYearId = year.Id, Date = Today, Number = "V1", TotalDebit = 5 };
        await host.Add(customer, main, phone, sale, voucher,
            new InvoiceLine { InvoiceId = sale.Id, ItemId = phone.Id, Quantity = 1, UnitPrice = 500, Total = 500, Cost = 300 },
            new VoucherLine { VoucherId = voucher.Id, Row = 1, AccountId = cash.Id, Debit = 5, PartyId = customer.Id, Description = "cash in" },
            new VoucherLine { VoucherId = voucher.Id, Row = 2, AccountId = sales.Id, Credit = 5 });
        // With MinStock 20 on the phone, this stock leaves it as the one low-stock item that the
        // dashboard and the notification scan report.
        await host.AddStock(phone.Id, main.Id, 10, 6000, Today.AddDays(-30));
        return new Books(host, admin, customer, phone, cash, voucher);
    }

    /// <summary>
    /// Finds the catalog key registered for an entity type; First throws if the type has no entry
    /// in EntityCatalog.All.
    /// </summary>
    private static string KeyOf<T>() => EntityCatalog.All.Values.First(e => e.Type == typeof(T)).Key;

    // ---- job 4: dashboard and notifications ----

    [Fact]
    public async Task The_dashboard_sums_the_day_and_a_scan_raises_each_stock_alert_once()
    {
        var b = await Open();
        await using var _h = b.Host;
        var d = b.Host.Dispatcher;

        var board = await d.Execute(new GetDashboard(), b.Admin);
        Assert.Equal((500L, 5L, 1), (board.TodaySales, board.Receivables, board.LowStockCount));

        // The first scan raises the stock alert; the second raises nothing, so a scan does not
        // duplicate an alert it already raised.
        Assert.Equal(1, await d.Execute(new ScanNotifications(), b.Admin));
        Assert.Equal(0, await d.Execute(new ScanNotifications(), b.Admin));
        var alert = Assert.Single(await d.Execute(new ListNotifications(OnlyUnread: true), b.Admin));
        Assert.Equal(b.Phone.Id, alert.RefId);
        Assert.Equal(1, (await d.Execute(new GetDashboard(), b.Admin)).UnreadNotifications);
        // A cheque in hand due in two days is alerted as due, not as bounced.
        var cheque = new Cheque { Number = "C7", Status = ChequeStatus.InHand, Amount = 90, DueDate = Today.AddDays(2), PartyId = b.Customer.Id };
        await b.Host.Add(cheque);
        // Only the new cheque is raised here, because the stock alert already exists.
        Assert.Equal(1, await d.Execute(new ScanNotifications(), b.Admin));
        Assert.StartsWith("سررسید چک شماره C7", Assert.Single(await d.Execute(new ListNotifications(OnlyUnread: true), b.Admin), n => n.RefId == cheque.Id).Title);
        await d.Execute(new MarkNotificationsRead(), b.Admin);
        Assert.Empty(await d.Execute(new ListNotifications(OnlyUnread: true), b.Admin));
        // After everything is marked read, a scan still raises nothing, so read alerts are not
        // created again.
        Assert.Equal(0, await d.Execute(new ScanNotifications(), b.Admin));
    }

    // ---- job 5: records ----

    [Fact]
    public async Task A_record_is_described_and_deleted_unless_it_is_in_use()
    {
        var b = await Open();
        await using var _h = b.Host;
        var spare = new Party { Code = "C2", Name = "spare" };
        await b.Host.Add(spare);
        var d = b.Host.Dispatcher;

        var info = await d.Execute(new GetEntityInfo(KeyOf<Party>()), b.Admin);
        Assert.Equal(KeyOf<Party>(), info.Key);
        Assert.NotEmpty(info.Fields);

        // The customer, the phone and the cash account are each used by the sale, the voucher
        // lines or the stock, so deleting them is refused; the unused spare party is deleted.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new DeleteEntity(KeyOf<Party>(), b.Customer.Id), b.Admin));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new DeleteEntity(KeyOf<Item>(), b.Phone.Id), b.Admin));
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new DeleteEntity(KeyOf<Account>(), b.Cash.Id), b.Admin));
        await d.Execute(new DeleteEntity(KeyOf<Party>(), spare.Id), b.Admin);
        Assert.Equal(["Reza"], await b.Host.Db(db => db.Parties.Select(p => p.Name).ToListAsync()));

        // A non-administrator is refused with ForbiddenException rather than DomainException.
        await b.Host.AddUser("clerk", "secret1", admin: false);
        await Assert.ThrowsAsync<ForbiddenException>(async () =>
            await d.Execute(new DeleteEntity(KeyOf<Party>(), b.Customer.Id), await b.Host.Login("clerk", "secret1")));
    }

    // ---- job 6: Excel ----

    [Fact]
    public async Task Data_and_a_report_are_exported_to_Excel_and_a_workbook_and_a_csv_file_previewed()
    {
        var b = await Open();
        await using var _h = b.Host;
        var d = b.Host.Dispatcher;

        var all = await d.Execute(new ExportAllData(Path.Combine(b.Host.Folder, "export")), b.Admin);
        // The full export must contain the customer's name in a cell on at least one sheet.
        using (var book = new XLWorkbook(all))
            Assert.Contains(book.Worksheets, ws => ws.CellsUsed().Any(c => c.GetString() == "Reza"));

        // A text column and a money column with two rows, exported in rials.
        var report = new ReportResult("sales", "today", [new ReportColumn("party"), new ReportColumn("total", ColumnKind.Money, true)],
            [new ReportRow(["Reza", "500"]), new ReportRow(["Sara", "250"])]);
        var path = await d.Execute(new ExportReportToExcel(report, Path.Combine(b.Host.Folder, "sales.xlsx"), CurrencyUnit.Rial), b.Admin);

        var preview = await d.Execute(new PreviewExcel(path, KeyOf<Party>()), b.Admin);
        // Reading the exported report back, the first header is the report title, and the column
        // headings and data show up among the sample rows.
        Assert.Equal("sales", preview.Headers[0]);
        Assert.Contains(preview.Sample, row => row.Contains("party"));
        Assert.Contains(preview.Sample, row => row.Contains("Sara"));

        var csv = Path.Combine(b.Host.Folder, "parties.csv");
        await File.WriteAllTextAsync(csv, "code,name\nC5,Sara\n");
        // A CSV file is split on commas: the first line gives the headers and the next line the
        // single sample row.
        var fromCsv = await d.Execute(new PreviewExcel(csv, KeyOf<Party>()), b.Admin);
        Assert.Equal(["code", "name"], fromCsv.Headers);
        Assert.Equal(["C5", "Sara"], Assert.Single(fromCsv.Sample));
    }

    // ---- job 25: reports ----

    [Fact]
    public async Task Every_report_without_a_lookup_runs_over_the_books_and_the_account_statement_lists_its_voucher()
    {
        var b = await Open();
        await using var _h = b.Host;
        var d = b.Host.Dispatcher;

        var reports = await d.Execute(new ListReports(), b.Admin);
        Assert.NotEmpty(reports);
        var results = new List<ReportResult>();
        // Only reports with no lookup parameter are run, each with an empty parameter set.
        foreach (var report in reports.Where(r => r.Params.All(p => p.Kind != ParamKind.Lookup)))
            results.Add(await d.Execute(new RunReport(report.Key, new()), b.Admin));
        // In every result, each row has exactly as many cells as there are columns.
        Assert.All(results, r => Assert.All(r.Rows, row => Assert.Equal(r.Columns.Count, row.Cells.Count)));
        // At least one report lists the cash account code 1110 from the fixture.
        Assert.Contains(results, r => r.Rows.Any(row => row.Cells.Contains("1110")));

        // The account statement is taken to be the first report with three parameters whose first
        // is a lookup; only that lookup is filled in, with the cash account id.
        var statement = reports.First(r => r.Params.FirstOrDefault()?.Kind == ParamKind.Lookup && r.Params.Count == 3);
        var result = await d.Execute(new RunReport(statement.Key, new() { [statement.Params[0].Key] = b.Cash.Id.ToString() }), b.Admin);
        Assert.Contains(result.Rows, row => row.RefId == b.Voucher.Id);

        await b.Host.AddUser("clerk", "secret1", admin: false);
        var clerk = await b.Host.Login("clerk", "secret1");
        // A non-administrator sees no reports and is refused when running one, while an unknown
        // key gives NotFoundException.
        Assert.Empty(await d.Execute(new ListReports(), clerk));
        await Assert.ThrowsAsync<ForbiddenException>(() => d.Execute(new RunReport(reports[0].Key, new()), clerk));
        await Assert.ThrowsAsync<NotFoundException>(() => d.Execute(new RunReport("no-such-report", new()), b.Admin));
    }

    // ---- job 48: backup and restore ----

    [Fact]
    public async Task A_backup_is_made_listed_restored_and_deleted()
    {
        var b = await Open();
        await using var _h = b.Host;
        var d = b.Host.Dispatcher;
        var folder = Path.Combine(b.Host.Folder, "backups");

        // A backup made with a password is reported as encrypted and keeps its label and creation
        // time in the listing.
        var backup = await d.Execute(new CreateBackup(folder, "pass", "before"), b.Admin);
        Assert.True(backup.IsEncrypted);
        var listed = Assert.Single(await d.Execute(new ListBackups(folder), b.Admin));
        Assert.Equal((backup.Path, "before", backup.CreatedAtUtc), (listed.Path, listed.Label, listed.CreatedAtUtc));
        // Added after the backup, so a restore must remove this party.
        await b.Host.Add(new Party { Code = "C9", Name = "late" });

        // A restore without the password is refused; with it, only the customer remains and the
        // administrator still signs in as the same user.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new RestoreBackup(backup.Path), b.Admin));
        await d.Execute(new RestoreBackup(backup.Path, "pass"), b.Admin);
        Assert.Equal(["Reza"], await b.Host.Db(db => db.Parties.Select(p => p.Name).ToListAsync()));
        Assert.Equal(b.Admin.UserId, (await b.Host.Login("admin", "secret1")).UserId);

        // Deleting a path in the backup folder that is not the backup is refused.
        await Assert.ThrowsAsync<DomainException>(() => d.Execute(new DeleteBackup(Path.Combine(folder, "company.db")), b.Admin));
        await d.Execute(new DeleteBackup(backup.Path), b.Admin);
        Assert.Empty(await d.Execute(new ListBackups(folder), b.Admin));
    }

    // ---- job 53: a new company ----

    [Fact]
    public async Task A_new_company_is_seeded_and_its_administrator_signs_in_again_after_reopening()
    {
        var (host, admin) = await TestHost.Seeded();
        await using var _h = host;
        Assert.True(admin.IsAdministrator);
        // Seeding creates 70 accounts with 8 at the top level, one fiscal year, and a default
        // warehouse and default cash account.
        Assert.Equal(70, await host.Db(db => db.Accounts.CountAsync()));
        Assert.Equal(8, await host.Db(db => db.Accounts.CountAsync(a => a.ParentId == null)));
        Assert.Equal(1, await host.Db(db => db.FiscalYears.CountAsync()));
        Assert.True(await host.Db(db => db.Warehouses.AnyAsync(w => w.IsDefault)));
        Assert.True(await host.Db(db => db.CashAccounts.AnyAsync(c => c.IsDefault)));

        // After the company is reopened, the seeded administrator still signs in and a wrong
        // password is refused.
        await host.OpenCompany();
        var again = await host.Login("boss", "pass1");
        Assert.True(again.IsAdministrator);
        await Assert.ThrowsAsync<DomainException>(() => host.Login("boss", "wrong"));
    }

    [Fact]
    public async Task A_new_company_is_refused_a_short_password_a_bad_economic_code_a_bad_vat_or_a_second_seeding()
    {
        // The company is opened but never seeded, so no user exists yet.
        await using var host = new TestHost(new OpenLicenseGate());
        await host.OpenCompany();
        // Each call resolves CompanySeeder from a fresh async scope.
        async Task Seed(NewCompany c)
        {
            await using var scope = host.Services.CreateAsyncScope();
            await scope.ServiceProvider.GetRequiredService<CompanySeeder>().Seed(c);
        }
        // A valid baseline; each with-copy below changes one field so that the seeding is refused.
        var company = new NewCompany("Nik", Industries.Pharmacy, 1405, "boss", "pass1");

        await Assert.ThrowsAsync<DomainException>(() => Seed(company with { AdminPassword = "abc" }));
        await Assert.ThrowsAsync<DomainException>(() => Seed(company with { EconomicCode = "1234567890123" }));
        await Assert.ThrowsAsync<DomainException>(() => Seed(company with { VatPercent = 101 }));
        // Once any account exists, seeding the otherwise valid company is refused as a second
        // seeding.
        await host.AddAccount("1110", AccountType.Asset);
        await Assert.ThrowsAsync<DomainException>(() => Seed(company));
        // None of the refused attempts leaves a user behind.
        Assert.False(await host.Db(db => db.Users.AnyAsync()));
    }
}
