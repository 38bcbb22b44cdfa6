/*
 * Runs and lists the reports in the report-definitions list, checking the current session, the
 * license and any required parameters before a definition's Run is handed this engine. Run can
 * then use the private helpers here: the parsers turn raw string parameters into nullable values,
 * BuildVoucherLines gives a queryable join of voucher lines and vouchers, and BuildLedgerReport
 * and SumTotals shape the loaded data into result rows or totals.
 */
using System.Globalization;
using Microsoft.EntityFrameworkCore;
using Migrations;
using Schema;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;

namespace Soldalin.App.Reports;

public sealed record ListReports : IQuery<IReadOnlyList<ReportInfo>>;
public sealed record RunReport(string Key, Dictionary<string, string> Params) : IQuery<ReportResult>;

/// موتور گزارش‌ها. گزارش‌های داخلی با Linq نوشته می‌شوند.
public sealed partial class ReportEngine
    : IHandler<RunReport, ReportResult>, IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    private readonly AppDbContext database;
    private readonly CurrentUser currentUser;
    private readonly ILicenseGate licenseGate;
    private readonly IClock clock;
    private readonly InstallmentPlanner installmentPlanner;

    public ReportEngine(AppDbContext db, CurrentUser user, ILicenseGate license, IClock clock,
        InstallmentPlanner planner)
    {
        this.database = db;
        this.currentUser = user;
        this.licenseGate = license;
        this.clock = clock;
        this.installmentPlanner = planner;
    }

    public Task<IReadOnlyList<ReportInfo>> Handle(ListReports request, CancellationToken ct)
    {
        var session = currentUser.Session;
        return Task.FromResult<IReadOnlyList<ReportInfo>>(
            ReportDefinitions.Where(d => session is not null && licenseGate.HasModule(d.Module) && session.Can(d.Permission))
                .Select(d => new ReportInfo(d.Key, d.Title, d.Group, d.Params)).ToList());
    }

    public Task<ReportResult> Handle(RunReport request, CancellationToken ct)
    {
        // Keys are compared exactly and the first matching definition wins.
        var def = ReportDefinitions.FirstOrDefault(d => d.Key == request.Key)
            ?? throw new NotFoundException("گزارش موردنظر یافت نشد.");
        var session = currentUser.Session;
        if (session is null || !session.Can(def.Permission))
            throw new ForbiddenException("دسترسی به این گزارش برای این کاربر در این شرکت وجود ندارد.");
        if (def.Module is not null && !licenseGate.HasModule(def.Module))
            throw new LicenseException("پشتیبانی این شرکت برای ماژول مربوط به این گزارش فعال نیست.");
        // A required parameter that is absent, empty or whitespace fails with the REPORT_PARAM
        // code; absent keys come back as null from GetValueOrDefault.
        foreach (var p in def.Params.Where(p => p.Required))
        {
            if (string.IsNullOrWhiteSpace(
                request.Params.GetValueOrDefault(p.Key)))
                throw new DomainException($"پارامتر «{p.Label}» گزارش را وارد کنید.", "REPORT_PARAM");
        }
        // The engine passes itself so the definition can use the database, clock, planner and
        // helpers held here.
        return def.Run(this, request.Params, ct);
    }

    // ----- کمک‌ها -----

    private static DateOnly? ParseDate(Dictionary<string, string> p, string key)
        => DateOnly.TryParseExact(p.GetValueOrDefault(key), "yyyy-MM-dd",
            CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : null;

    /// <summary>
    /// Like ParseDate, a missing key or unparsable text gives null rather than an exception;
    /// ParseDate accepts only the exact invariant yyyy-MM-dd form.
    /// </summary>
    private static Guid? ParseGuid(Dictionary<string, string> p, string key)
        => Guid.TryParse(p.GetValueOrDefault(key), out var g) ? g : null;

    private static int? ParseInt(Dictionary<string, string> p, string key)
        => int.TryParse(p.GetValueOrDefault(key), out var i) ? i : null;

    private static string FormatPeriod(DateOnly? from, DateOnly? to) => Jalali.Format(from, to);

    /// <summary>
    /// Stays an untracked IQueryable so callers can add filters and ordering before anything is
    /// loaded; only lines whose voucher exists are returned, because this is an inner join.
    /// </summary>
    private IQueryable<JournalLine> BuildVoucherLines()
        => database.VoucherLines.AsNoTracking()
            .Join(database.Vouchers.AsNoTracking(), l => l.VoucherId, v => v.Id, (l, v) => new JournalLine
            {
                AccountId = l.AccountId,
                PartyId = l.PartyId,
                CashAccountId = l.CashAccountId,
                CostCenterId = l.CostCenterId,
                Date = v.Date,
                Debit = l.Debit,
                Credit = l.Credit,
                Number = v.Number,
                Description = l.Description,
                Source = v.Source,
                VoucherId = v.Id,
            });

    /// <summary>
    /// The running balance follows the list's order, so lines must arrive already sorted; lines
    /// after to are skipped and never change the balance.
    /// </summary>
    private static ReportResult BuildLedgerReport(string key, string title, List<JournalLine> lines,
        DateOnly? from, DateOnly? to)
    {
        // Example: earlier lines with debit 500 and credit 200 give an opening of 300, and a later
        // in-range debit of 100 shows a balance of 400.
        var opening = from is { } start
            ? lines.Where(l => l.Date < start).Sum(l => l.Debit - l.Credit)
            : 0L;
        var balance = opening;
        var rows = new List<ReportRow>();
        // The opening row is added only when a start date is given; otherwise the balance starts
        // at zero.
        if (from is not null)
            rows.Add(ReportCells.CreateHeaderRow(new object?[]
            {
                from, StringTable.GetString361(), StringTable.OpeningBalanceLabel(), null, null, opening
            }));
        foreach (var l in lines.Where(l => (from is null || l.Date >= from) && (to is null || l.Date <= to)))
        {
            balance += l.Debit - l.Credit;
            rows.Add(ReportCells.CreateRow(StringTable.VoucherRowKind(), l.VoucherId, new object[]
            {
                l.Date, l.Number, l.Description, l.Debit, l.Credit, balance
            }));
        }
        return new ReportResult(key, title,
        [
            new ReportColumn(StringTable.DateColumn(), ColumnKind.Date, false),
            new ReportColumn(StringTable.NumberColumn(), ColumnKind.Text, false),
            new ReportColumn(StringTable.DescriptionColumn(), ColumnKind.Text, false),
            new ReportColumn(StringTable.DebitColumn(), ColumnKind.Money, true),
            new ReportColumn(StringTable.CreditColumn(), ColumnKind.Money, true),
            new ReportColumn(StringTable.BalanceColumn(), ColumnKind.Money, false),
        ], rows);
    }

    /// <summary>
    /// The entries are enumerated twice, once for each sum.
    /// </summary>
    private static object[] SumTotals(IEnumerable<LedgerEntry> entries)
    {
        var net = entries.Sum(e => e.Net);
        var cost = entries.Sum(e => e.Cost);
        return new object[]
        {
            net, cost, net - cost, net == 0L ? 0m : Math.Round((decimal)(net - cost) * 100m / net, 1)
        };
    }
}
