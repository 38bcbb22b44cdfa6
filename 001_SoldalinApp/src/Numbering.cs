/*
 * Hands out sequential document numbers from per-key counter rows in DocumentCounters, prefixed
 * with the company's device prefix when one is set. Next increments a tracked row but does not
 * save it, so the caller's SaveChangesAsync stores the increment. Peek reads a counter without
 * changing it. Reseed scans existing documents past query filters, keeps the highest number seen
 * per counter key, then creates or raises counter rows and saves.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App;

/// <summary>
/// شمارش‌گر شماره‌های متوالی اسناد
/// </summary>
public sealed class Numbering(AppDbContext db, CompanyContext company)
{
    /// <summary>شمارهٔ بعدی سری را برمی‌دارد</summary>
    public async Task<string> Next(string series, Guid? scope = null, CancellationToken ct = default)
    {
        // A scoped key appends the scope id, formatted with StringTable.GetString383(), after '#',
        // so each scope counts separately from the bare series.
        var key = scope is null ? series : $"{series}#{scope.Value.ToString(StringTable.GetString383())}";
        // Local is searched first so that a row added by an earlier unsaved call in this context
        // is reused rather than added twice.
        var row = db.DocumentCounters.Local.FirstOrDefault(x => x.Key == key)
                  ?? await db.DocumentCounters.FindAsync([key], ct);
        if (row is null)
        {
            row = new DocumentCounter { Key = key };
            db.DocumentCounters.Add(row);
        }

        // A new row increments from its default value, so with a default of 0 the first number is
        // 1.
        row.LastValue++;
        // Example: LastValue 42 with prefix 'A' gives 'A-42'; with an empty prefix it gives just
        // '42'.
        return company.DevicePrefix.Length == 0 ? row.LastValue.ToString() : $"{company.DevicePrefix}-{row.LastValue}";
    }

    /// <summary>شمارهٔ بعدی را بدون برداشتن آن نشان می‌دهد</summary>
    public async Task<string> Peek(string series, int ahead = 1, CancellationToken ct = default)
    {
        // The series is used as the key itself, with no scope part, and the database read is
        // untracked, so nothing is changed.
        var local = db.DocumentCounters.Local.FirstOrDefault(x => x.Key == series);
        if (local is null)
        {
            local = await db.DocumentCounters.AsNoTracking()
                .FirstOrDefaultAsync(x => x.Key == series, ct);
        }

        // With no row the counter counts as 0, so ahead=1 gives 1; LastValue 9 with ahead 2 gives
        // 11.
        var n = (local?.LastValue ?? 0) + ahead;
        return company.DevicePrefix.Length == 0 ? n.ToString() : $"{company.DevicePrefix}-{n}";
    }

    /// <summary>شمارشگرها را از روی بیشترین شمارهٔ اسناد موجود همگام می‌کند</summary>
    public async Task Reseed(CancellationToken ct = default)
    {
        var years = await db.FiscalYears.IgnoreQueryFilters().AsNoTracking()
            .Select(x => new { x.Id, x.StartDate, x.EndDate })
            .ToListAsync(ct);
        var counters = new Dictionary<string, long>();

        string ScopeFor(DateOnly date)
        {
            var year = years.FirstOrDefault(y => y.StartDate <= date && date <= y.EndDate);
            // A date outside every fiscal year gives an empty scope, so those documents share a
            // key ending in '#'.
            return year?.Id.ToString(StringTable.GetString383()) ?? "";
        }

        void Observe(string series, long n)
        {
            // Keeps the largest number per key; because a missing key reads as 0, a key is
            // recorded only once a positive number is seen.
            if (n > counters.GetValueOrDefault(series)) counters[series] = n;
        }

        void ObserveNumber(string series, string number)
        {
            var prefix = company.DevicePrefix.Length == 0 ? "" : company.DevicePrefix + "-";
            // Numbers without this device's prefix, or with a non-numeric remainder, are skipped;
            // with prefix 'A', 'A-17' records 17 and 'B-5' is ignored.
            if (number.StartsWith(prefix, StringComparison.Ordinal)
                && long.TryParse(number[prefix.Length..], out var n))
                Observe(series, n);
        }

        var vouchers = await db.Vouchers.IgnoreQueryFilters().AsNoTracking()
            .Select(x => new { x.FiscalYearId, x.Number })
            .ToListAsync(ct);
        foreach (var v in vouchers)
            ObserveNumber($"{StringTable.VoucherKeyPrefix()}{v.FiscalYearId.ToString(StringTable.GetString383())}", v.Number);

        var invoices = await db.Invoices.IgnoreQueryFilters().AsNoTracking()
            .Select(x => new { x.Kind, x.Date, x.Number })
            .ToListAsync(ct);
        foreach (var i in invoices)
            ObserveNumber($"{StringTable.InvoiceKeyPrefix()}{(int)i.Kind}#{ScopeFor(i.Date)}", i.Number);

        var treasuryDocs = await db.TreasuryDocs.IgnoreQueryFilters().AsNoTracking()
            .Select(x => new { x.Kind, x.Date, x.Number })
            .ToListAsync(ct);
        foreach (var t in treasuryDocs)
            ObserveNumber($"{StringTable.TreasuryKeyPrefix()}{(int)t.Kind}#{ScopeFor(t.Date)}", t.Number);

        foreach (var number in await db.StockTransfers.IgnoreQueryFilters().AsNoTracking().Select(x => x.Number).ToListAsync(ct))
            ObserveNumber(StringTable.StockTransferSeries(), number);

        foreach (var number in await db.StockCounts.IgnoreQueryFilters().AsNoTracking().Select(x => x.Number).ToListAsync(ct))
            ObserveNumber(StringTable.StockCountSeries(), number);

        foreach (var number in await db.InstallmentPlans.IgnoreQueryFilters().AsNoTracking().Select(x => x.Number).ToListAsync(ct))
            ObserveNumber(StringTable.InstallmentPlanSeries(), number);

        foreach (var number in await db.Warranties.IgnoreQueryFilters().AsNoTracking().Select(x => x.Number).ToListAsync(ct))
            ObserveNumber(StringTable.WarrantySeries(), number);

        foreach (var number in await db.ServiceTickets.IgnoreQueryFilters().AsNoTracking().Select(x => x.Number).ToListAsync(ct))
            ObserveNumber(StringTable.ServiceTicketSeries(), number);

        foreach (var number in await db.PayrollRuns.IgnoreQueryFilters().AsNoTracking().Select(x => x.Number).ToListAsync(ct))
            ObserveNumber(StringTable.PayrollRunSeries(), number);

        foreach (var number in await db.TableOrders.IgnoreQueryFilters().AsNoTracking().Select(x => x.Number).ToListAsync(ct))
            ObserveNumber(StringTable.TableOrderSeries(), number);

        foreach (var serial in await db.TaxDocuments.IgnoreQueryFilters().AsNoTracking().Select(x => x.Serial).ToListAsync(ct))
            Observe(StringTable.TaxDocumentSeries(), serial);

        // Counters are only created or raised, never lowered, so a counter already ahead of the
        // documents stays as it is.
        foreach (var (key, value) in counters)
        {
            var row = await db.DocumentCounters.FindAsync([key], ct);
            if (row is null)
                db.DocumentCounters.Add(new DocumentCounter { Key = key, LastValue = value });
            else if (row.LastValue < value)
                row.LastValue = value;
        }

        await db.SaveChangesAsync(ct);
    }
}
