/*
 * Scans for four kinds of alerts and stores one new notification per item not already covered:
 * overdue installments, cheques due soon, goods below minimum stock, and failed or rejected tax
 * documents. The installment, cheque and tax scans run only when the license enables their module;
 * the stock scan always runs. Each scan checks a single snapshot of earlier notifications to skip
 * duplicates. The local Add queues each new row and counts it, and everything is saved in one call
 * at the end.
 */
using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.App.Sales;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Company;

/// <summary>هشدارهای مالی و انبار.</summary>
public sealed class NotificationScanner : IHandler<ScanNotifications, int>
{
    private readonly AppDbContext _db;
    private readonly InstallmentPlanner _planner;
    private readonly SettingsStore _settings;
    private readonly IClock _clock;
    private readonly ILicenseGate _license;

    /// <summary>
    /// Cheques count as due soon from today through today plus 5 days, both ends included.
    /// </summary>
    public const int ChequeDays = 5;
    /// <summary>
    /// Overdue installments whose due date is more than 60 days before today are ignored. One due
    /// 60 days ago is still reported; one due 61 days ago is not.
    /// </summary>
    public const int OverdueReach = 60;

    public NotificationScanner(AppDbContext db, InstallmentPlanner planner,
        SettingsStore settings, IClock clock, ILicenseGate license)
    {
        _db = db;
        _planner = planner;
        _settings = settings;
        _clock = clock;
        _license = license;
    }

    /// <summary>
    /// Returns how many notifications were queued and saved in this run, which is 0 when nothing
    /// new was found.
    /// </summary>
    public async Task<int> Handle(ScanNotifications r, CancellationToken ct)
    {
        var today = _clock.Today;
        var unit = (await _settings.Get<GeneralSettings>(ct)).DisplayUnit;
        string F(long v) => Money.Format(v, unit) + " " + Money.UnitName(unit);
        // Loaded once, before any Add. Rows queued during this run are not in it, so duplicate
        // checks only see notifications saved by earlier runs. Rows with an empty RefType are left
        // out.
        var existing = await _db.Notifications.AsNoTracking()
            .Where(n => n.RefType != "")
            .Select(n => new { n.RefType, n.RefId, n.Message, n.IsRead, n.CreatedAt })
            .ToListAsync(ct);
        var added = 0;

        // اقساط سررسید گذشته
        if (_license.HasModule(Soldalin.Domain.Contracts.Modules.Installments))
        {
            foreach (var due in (await _planner.AllDueRows(ct))
                .Where(d => d.State == InstallmentState.Overdue && d.DueDate >= today.AddDays(-OverdueReach)))
            {
                // The duplicate check matches the plan id and this message prefix, which holds the
                // installment sequence and plan number. Each installment of a plan therefore gets
                // its own alert, but only once.
                var marker = "«" + PersianText.Number(due.Sequence) + "ام — قرارداد " + due.PlanNumber;
                var dup = existing.Any(n => n.RefType == "Plan" && n.RefId == due.PlanId
                    && n.Message.StartsWith(marker, StringComparison.Ordinal));
                if (dup) continue;
                Add(NotificationLevel.Danger, "Plan", due.PlanId,
                    "قسط سررسید گذشته — " + due.PartyName,
                    marker + "‌ قسط به مبلغ " + F(due.Remaining) + " تا تاریخ "
                    + Jalali.Format(due.DueDate) + " پرداخت نشده است.");
            }
        }

        // چک‌های نزدیک به سررسید
        if (_license.HasModule(Soldalin.Domain.Contracts.Modules.Cheques))
        {
            // Only non-guarantee cheques that are InHand or Endorsed are selected within this
            // window.
            var horizon = today.AddDays(ChequeDays);
            var cheques = await _db.Cheques.AsNoTracking()
                .Join(_db.Parties.AsNoTracking(), c => c.PartyId, p => p.Id, (c, p) => new { c, p })
                .Where(x => !x.c.IsGuarantee && x.c.DueDate >= today && x.c.DueDate <= horizon
                    && (x.c.Status == ChequeStatus.InHand || x.c.Status == ChequeStatus.Endorsed))
                .Select(x => new { x.c.Id, x.c.Number, x.c.BankName, x.c.Amount, x.c.DueDate, x.c.Status, Party = x.p.Name })
                .ToListAsync(ct);
            foreach (var c in cheques)
            {
                // The duplicate key depends on status, so a cheque whose status changes between
                // InHand and Endorsed can be alerted again under the other key.
                var levelKey = c.Status == ChequeStatus.InHand ? "CqBounced" : "CqDue";
                if (existing.Any(n => n.RefType == levelKey && n.RefId == c.Id)) continue;
                // Counts whole days left. A cheque due three days from today gives 3, and one due
                // today gives 0, which selects the "today" wording.
                var days = c.DueDate.DayNumber - today.DayNumber;
                var daysText = days == 0 ? "امروز" : (PersianText.Number(days) + " روز دیگر");
                // The bank name is appended only when it is present, and only the InHand message
                // below uses it.
                var bank = c.BankName.Length > 0 ? " بانک " + c.BankName : "";
                if (c.Status == ChequeStatus.InHand)
                    Add(NotificationLevel.Warning, levelKey, c.Id,
                        "سررسید چک شماره " + c.Number + " " + daysText,
                        c.Party + bank + " — مبلغ " + F(c.Amount));
                else
                    Add(NotificationLevel.Warning, levelKey, c.Id,
                        "سررسید چک شماره " + c.Number + " " + daysText,
                        c.Party + " — مبلغ " + F(c.Amount) + ".");
            }
        }

        // کمبود موجودی انبار (حداقل موجودی از تعریف کالا)
        var items = await _db.Items.AsNoTracking()
            .Where(i => i.IsActive && i.Kind == ItemKind.Goods && i.MinStock > 0)
            .GroupJoin(_db.Units.AsNoTracking(), i => i.UnitId, u => (Guid?)u.Id, (i, units) => new { i, units })
            .SelectMany(x => x.units.DefaultIfEmpty(), (x, u) => new
            {
                x.i.Id,
                x.i.Name,
                x.i.MinStock,
                Unit = u == null ? "" : u.Name
            })
            .ToListAsync(ct);
        var ids = items.Select(i => i.Id).ToList();
        var stocks = await _db.StockBalances.AsNoTracking()
            .Where(s => ids.Contains(s.ItemId))
            .Select(s => new { s.ItemId, s.Quantity })
            .ToListAsync(ct);
        // Sums every balance row of an item into one on-hand figure. Items with no balance row
        // fall back to 0 through GetValueOrDefault, so they are always below a positive MinStock.
        var map = stocks.GroupBy(s => s.ItemId).ToDictionary(g => g.Key, g => g.Sum(v => v.Quantity));
        // Sets the seven-day window that limits repeat stock alerts.
        var since = _clock.UtcNow.AddDays(-7);
        foreach (var it in items)
        {
            var onHand = map.GetValueOrDefault(it.Id);
            if (onHand >= it.MinStock) continue;
            // A stock alert is skipped while an earlier one for the item is unread, or while it
            // was created within the last seven days. Once it is read and older than that, a
            // still-low item is alerted again.
            if (existing.Any(n => n.RefType == "Stock" && n.RefId == it.Id
                && (!n.IsRead || n.CreatedAt >= since))) continue;
            var unitSuffix = it.Unit.Length > 0 ? " " + it.Unit : "";
            Add(NotificationLevel.Warning, "Stock", it.Id,
                it.Name + " — کمبود موجودی",
                "موجودی به " + PersianText.Number(onHand, 3) + unitSuffix
                    + " رسیده که کمتر از حداقل تعریف‌شده (" + PersianText.Number(it.MinStock, 3) + unitSuffix + ") است.");
        }

        // صورت‌حساب‌های ناموفق یا بازارسالی‌شده
        if (_license.HasModule(Soldalin.Domain.Contracts.Modules.TaxSystem))
        {
            var issues = await _db.TaxDocuments.AsNoTracking()
                .Join(_db.Invoices.AsNoTracking(), t => t.InvoiceId, i => i.Id, (t, i) => new { t, i })
                .Where(x => x.t.Status == TaxDocStatus.Failed || x.t.Status == TaxDocStatus.Rejected)
                .Select(x => new { x.t.Id, x.t.Status, x.t.LastMessage, x.i.Kind, x.i.Number })
                .ToListAsync(ct);
            // Tax duplicates are matched by document id alone, so each failed or rejected document
            // is reported once, even if its status later moves between Failed and Rejected.
            foreach (var it in issues.Where(x => !existing.Any(n => n.RefType == "Tax" && n.RefId == x.Id)))
                Add(NotificationLevel.Danger, "Tax", it.Id,
                    (it.Status == TaxDocStatus.Rejected ? "صورت حساب بازارسالی‌شده — " : "ارسال ناموفق — ")
                        + InvoiceKinds.Title(it.Kind) + " " + it.Number,
                    it.LastMessage.Length > 0 ? it.LastMessage : "پرونده را در مراجعه بسته کنید.");
        }

        // Saves only when something was queued, so a run that finds nothing writes nothing.
        if (added > 0) await _db.SaveChangesAsync(ct);
        return added;

        // Adds the notification to the context without saving it and increments the count that
        // Handle returns. IsRead and CreatedAt are not set here.
        void Add(NotificationLevel level, string refType, Guid? refId, string title, string message)
        {
            _db.Notifications.Add(new Notification
            {
                Level = level,
                Title = title,
                Message = message,
                RefType = refType,
                RefId = refId
            });
            added++;
        }
    }
}
