/*
 * Builds an aged receivables report. Posted sale invoices that are not cash-term are reduced by
 * their settlements, and each unpaid remainder is added to one of five age slots for its party.
 * Rows are kept only for parties in the balance lookup, sorted by total owed, and returned with
 * money columns and an as-of subtitle. The period parser reads the end date first, defaulting to
 * today. The start date then falls back to the fiscal-year start for that end.
 */
using Microsoft.EntityFrameworkCore;
using Migrations;
using Soldalin.Domain;
using Soldalin.App;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Reports;

public sealed partial class ReportEngine : IHandler<RunReport, ReportResult>, IHandler<ListReports, IReadOnlyList<ReportInfo>>
{
    // ════ مانده طلب به تفکیک سن ════
    private async Task<ReportResult> ReceivablesAsync(CancellationToken ct)
    {
        var today = clock.Today;
        var invoices = await database.Invoices.AsNoTracking()
            .Where(i => i.Status == InvoiceStatus.Posted && i.Kind == InvoiceKind.Sale && i.Term != PaymentTerm.Cash)
            .Select(i => new { i.Id, i.PartyId, i.Date, i.DueDate, i.Total })
            .ToListAsync(ct);
        var ids = invoices.Select(i => i.Id).ToList();
        var settlements = await database.InvoiceSettlements.AsNoTracking().Where(s => ids.Contains(s.InvoiceId)).ToListAsync(ct);
        var paidByInvoice = settlements.GroupBy(s => s.InvoiceId).ToDictionary(g => g.Key, g => g.Sum(s => s.Amount));
        var balances = await ComputePartyBalances(null, ct);
        var parties = await database.Parties.AsNoTracking().Where(p => balances.Keys.Contains(p.Id)).ToDictionaryAsync(p => p.Id, p => p, ct);
        var perParty = new Dictionary<Guid, long[]>();
        foreach (var inv in invoices)
        {
            var outstanding = inv.Total - paidByInvoice.GetValueOrDefault(inv.Id);
            // Settled or overpaid invoices are skipped, e.g. Total 1000 with 1000 paid leaves 0.
            if (outstanding <= 0) continue;
            // Overdue days count from the due date, or from the invoice date when none is set; a
            // due date 40 days back gives 40, which AgeBucket maps to a slot index.
            var age = ReportMath.AgeBucket(today.DayNumber - (inv.DueDate ?? inv.Date).DayNumber);
            // Creates the five-slot array for a party on first sight, one slot per bucket column.
            if (!perParty.TryGetValue(inv.PartyId, out var b)) perParty[inv.PartyId] = b = new long[5];
            b[age] += outstanding;
        }
        // Parties missing from the balance lookup are dropped, and the largest total owed comes
        // first.
        var rows = perParty
            .Where(kv => parties.ContainsKey(kv.Key))
            .OrderByDescending(kv => kv.Value.Sum())
            .Select(kv => ReportCells.CreateRow(new object?[] { parties[kv.Key].Code ?? "", PersianText.Digits(parties[kv.Key].Name), kv.Value[0], kv.Value[1], kv.Value[2], kv.Value[3], kv.Value[4], kv.Value.Sum() }))
            .ToList();
        return new ReportResult(
            Keys.Report.ReceivablesTitle,
            PersianText.Digits(Keys.Report.AsOf + Jalali.Format(today)),
            [new ReportColumn(Keys.Parties.Codes, ColumnKind.Text, false), new ReportColumn(Keys.Invoices.Editor, ColumnKind.Text, false),
                new ReportColumn(Keys.Report.BucketCurrent, ColumnKind.Money, true), new ReportColumn(Keys.Report.Bucket30, ColumnKind.Money, true),
                new ReportColumn(Keys.Report.Bucket60, ColumnKind.Money, true), new ReportColumn(Keys.Report.Bucket90, ColumnKind.Money, true),
                new ReportColumn(Keys.Report.BucketOver, ColumnKind.Money, true), new ReportColumn(Keys.Report.BoldTotal, ColumnKind.Money, true)],
            rows);
    }

    private async Task<(DateOnly From, DateOnly To)> ParsePeriodAsync(Dictionary<string, string> settings, CancellationToken ct)
    {
        var to = ParseDate(settings, DateToParam.Key) ?? clock.Today;
        // A missing start date is resolved relative to the end date, so the end has to be read first.
        var from = ParseDate(settings, DateFromParam.Key) ?? await FiscalYearStart(to, ct);
        return (from, to);
    }
}
