/*
 * Handles fixed-asset work: it lists assets with the open fiscal year's pending depreciation,
 * projects a per-year schedule, disposes an asset with a balancing voucher, and posts a fiscal
 * year's depreciation. Yearly amounts come from DepreciationMath.YearlyAmount. DepreciationEntry
 * rows keyed by asset and fiscal year record what a year has already depreciated, so the board and
 * the run skip those assets. Posting handlers change tracked FixedAsset rows, write a voucher
 * through VoucherWriter, then save once.
 */
using Microsoft.EntityFrameworkCore;
using Schema;
using Soldalin.App.Accounting;
using Soldalin.App.Data;
using Soldalin.Domain;
using Soldalin.Domain.Rules;

namespace Soldalin.App.Verticals;

/// <summary>
/// دارایی ثابت و استهلاک سالانه.
/// </summary>
public sealed class AssetHandlers(AppDbContext db, VoucherWriter vouchers, IClock clock)
    : IHandler<RunDepreciation, int>, IHandler<GetAssetBoard, AssetBoard>,
      IHandler<GetAssetSchedule, IReadOnlyList<AssetYear>>, IHandler<DisposeAsset, Guid>
{
    /// <summary>
    /// Book value is cost minus accumulated depreciation, so cost 1,000 with 300 accumulated shows
    /// 700. Salvage value is passed through but not subtracted.
    /// </summary>
    private static AssetRow Row(FixedAsset a) => new(a.Id, a.Code, a.Name, a.Location, a.AcquiredOn,
        a.Cost, a.SalvageValue, a.Method, a.UsefulLifeYears, a.RatePercent, a.AccumulatedDepreciation,
        a.Cost - a.AccumulatedDepreciation, a.IsDisposed);

    /// <summary>
    /// Picks the first fiscal year whose range holds the clock's today, inclusive at both ends, or
    /// null when no year covers today.
    /// </summary>
    private async Task<FiscalYear> OpenYear(CancellationToken ct)
    {
        var today = clock.Today;
        return await db.FiscalYears.AsNoTracking()
            .FirstOrDefaultAsync(f => f.StartDate <= today && today <= f.EndDate, ct);
    }

    public async Task<AssetBoard> Handle(GetAssetBoard r, CancellationToken ct)
    {
        var assets = await db.FixedAssets.AsNoTracking()
            .OrderBy(a => a.IsDisposed).ThenBy(a => a.AcquiredOn).ToListAsync(ct);
        var year = await OpenYear(ct);
        // Without an open year every asset is still listed, with no year id, an empty title, a
        // not-done flag and a zero pending total.
        if (year is null)
            return new AssetBoard(assets.Select(Row).ToList(), null, "", false, 0);
        var run = await db.DepreciationEntries.AsNoTracking()
            .Where(e => e.FiscalYearId == year.Id).Select(e => e.AssetId).ToListAsync(ct);
        // Sums the yearly amount of each active asset acquired by the year's end that has no entry
        // for this year yet.
        var total = assets.Where(a => !a.IsDisposed && !run.Contains(a.Id) && a.AcquiredOn <= year.EndDate)
            .Sum(DepreciationMath.YearlyAmount);
        // The year counts as done only when at least one entry exists and nothing remains pending,
        // so a year with no entries at all reads as not done.
        return new AssetBoard(assets.Select(Row).ToList(), year.Id, year.Title, run.Count > 0 && total == 0, total);
    }

    public async Task<IReadOnlyList<AssetYear>> Handle(GetAssetSchedule r, CancellationToken ct)
    {
        var asset = await db.FixedAssets.AsNoTracking().FirstOrDefaultAsync(a => a.Id == r.Id, ct)
                    ?? throw new NotFoundException("دارایی۱ یافت نشد.");
        // نام سربرگ هر ردیف: عنوان سال مالی ثبت‌شده یا سال جلالی تاریخ استهلاک.
        var fiscalById = await db.FiscalYears.AsNoTracking().ToDictionaryAsync(
            f => f.Id, ct);
        var runs = await db.DepreciationEntries.AsNoTracking()
            .Where(e => e.AssetId == asset.Id).OrderBy(e => e.Date).ToListAsync(ct);
        var rows = new List<AssetYear>();
        // Starts at the book value before the listed entries. For example, cost 1,000 with
        // accumulated 300, of which entries total 200, starts at 900 and drops to 700 after the
        // entries.
        var running = asset.Cost - (asset.AccumulatedDepreciation - runs.Sum(e => e.Amount));
        var year = await OpenYear(ct);
        foreach (var run in runs)
        {
            running -= run.Amount;
            var label = fiscalById.TryGetValue(run.FiscalYearId, out var fy)
                ? fy.Title : PersianText.Digits(Jalali.Parts(run.Date).Year.ToString());
            // True marks a posted row, and the last flag marks the open year's row.
            rows.Add(new AssetYear(label, run.Amount, running, true,
                year is not null && year.Id == run.FiscalYearId));
        }
        if (asset.IsDisposed) return rows;
        // A detached copy lets repeated YearlyAmount calls accumulate without changing the loaded
        // asset.
        var clone = new FixedAsset
        {
            Cost = asset.Cost, SalvageValue = asset.SalvageValue, Method = asset.Method,
            UsefulLifeYears = asset.UsefulLifeYears, RatePercent = asset.RatePercent,
            AccumulatedDepreciation = asset.AccumulatedDepreciation,
        };
        // Projected years follow the last entry's Jalali year. With no entries they follow the
        // year before the open year's end, or today's year when no year is open.
        var lastDate = runs.Count > 0 ? runs[^1].Date : (year is not null
            ? year.EndDate.AddYears(-1)
            : clock.Today);
        var nextSjYear = Jalali.Parts(lastDate).Year + 1;
        // When the open year has no entry yet, projection starts no later than that year, so its
        // pending amount shows as the open year's row.
        if (year is not null && runs.All(e => e.FiscalYearId != year.Id))
            nextSjYear = Math.Min(nextSjYear, Jalali.Parts(year.EndDate).Year);
        // Projects at most 40 years and stops earlier once the yearly amount is not positive.
        for (var i = 0; i < 40; i++)
        {
            var part = DepreciationMath.YearlyAmount(clone);
            if (part <= 0) break;
            clone.AccumulatedDepreciation += part;
            rows.Add(new AssetYear(PersianText.Digits((nextSjYear + i).ToString()), part,
                clone.Cost - clone.AccumulatedDepreciation, false,
                year is not null
                && Jalali.Parts(year.EndDate).Year == nextSjYear + i));
        }
        return rows;
    }

    public async Task<Guid> Handle(DisposeAsset r, CancellationToken ct)
    {
        var asset = await db.FixedAssets.FirstOrDefaultAsync(a => a.Id == r.Id, ct)
                    ?? throw new NotFoundException("دارایی۱ یافت نشد.");
        if (asset.IsDisposed)
            throw new DomainException("این دارایی۱ از قبل واگذار شده است.", StringTable.GetString485());
        if (r.Proceeds < 0) throw new DomainException("مبلغ فروش نمی‌تواند منفی باشد.", StringTable.GetString485());
        // Proceeds need a cash account to debit, while zero proceeds records a write-off.
        if (r.Proceeds > 0 && r.CashAccountId is null)
            throw new DomainException("برای ثبت فروش، «گنجینه۱ محل وصول» را انتخاب کنید.", StringTable.GetString485());
        // The voucher debits accumulated depreciation and cash and credits full cost, and the gap
        // goes to gain or loss so the sides balance. With cost 1,000, accumulated 600 and proceeds
        // 500, debits of 1,100 meet a 1,000 cost credit plus a 100 gain.
        var book = asset.Cost - asset.AccumulatedDepreciation;
        var header = (r.Proceeds > 0 ? "فروش دارایی۱ " : "واگذاری بلاعوض دارایی۱ ") + asset.Name
                     + (r.Note.Length > 0 ? " " + PersianText.Normalize(r.Note) : "");
        var lines = new List<VoucherLineInput>();
        if (asset.AccumulatedDepreciation > 0)
            lines.Add(new VoucherLineInput(await vouchers.Account(SystemAccounts.AccumulatedDepreciation, ct),
                asset.AccumulatedDepreciation, 0, null, null, null, header));
        if (r.Proceeds > 0)
        {
            var cash = await db.CashAccounts.AsNoTracking().FirstOrDefaultAsync(g => g.Id == r.CashAccountId, ct)
                       ?? throw new NotFoundException("گنجینه یافت نشد.");
            lines.Add(new VoucherLineInput(await vouchers.Account(AccountResolver.CashKey(cash.Kind), ct), r.Proceeds, 0,
                null, cash.Id, null, header));
        }
        // When proceeds equal book value, no gain or loss line is added.
        var take = r.Proceeds - book;
        if (take > 0)
            lines.Add(new VoucherLineInput(await vouchers.Account(SystemAccounts.OtherIncome, ct), 0, take, null, null,
                null, "سود فروش دارایی۱ " + header));
        if (take < 0)
            lines.Add(new VoucherLineInput(await vouchers.Account(SystemAccounts.GeneralExpense, ct), -take, 0, null, null,
                null, "زیان فروش دارایی۱ " + header));
        lines.Add(new VoucherLineInput(await vouchers.Account(SystemAccounts.FixedAssets, ct), 0, asset.Cost,
            null, null, null, header));
        var voucher = await vouchers.Write(r.Date, VoucherSource.Asset, asset.Id, header, lines, ct);
        // Once flagged, later disposal calls are rejected, and the board total, schedule
        // projection and depreciation run all leave the asset out.
        asset.IsDisposed = true;
        await db.SaveChangesAsync(ct);
        return voucher.Id;
    }

    public async Task<int> Handle(RunDepreciation r, CancellationToken ct)
    {
        var year = await db.FiscalYears.AsNoTracking().FirstOrDefaultAsync(f => f.Id == r.FiscalYearId, ct)
                   ?? throw new NotFoundException("دارایی۱ یافت نشد.");
        // Assets that already hold an entry for this year are excluded, so a rerun posts only the
        // remaining assets.
        var doneIds = await db.DepreciationEntries.AsNoTracking()
            .Where(e => e.FiscalYearId == year.Id).Select(e => e.AssetId).ToListAsync(ct);
        var assets = await db.FixedAssets.Where(a => !a.IsDisposed && !doneIds.Contains(a.Id)
                                                     && a.AcquiredOn <= year.EndDate).ToListAsync(ct);
        var count = 0;
        long grand = 0;
        var pending = new List<DepreciationEntry>();
        foreach (var asset in assets)
        {
            var part = DepreciationMath.YearlyAmount(asset);
            // Assets with a yearly amount that is not positive get no entry and are not counted.
            if (part <= 0) continue;
            asset.AccumulatedDepreciation += part;
            grand += part;
            count++;
            var entry = new DepreciationEntry { AssetId = asset.Id, FiscalYearId = year.Id, Date = year.EndDate, Amount = part };
            pending.Add(entry);
            db.DepreciationEntries.Add(entry);
        }
        // One summary voucher dated at the year's end debits depreciation expense and credits
        // accumulated depreciation for the total. When nothing is posted, no voucher is written.
        if (grand > 0)
        {
            var header = "استهلاک سال مالی " + year.Title;
            var voucher = await vouchers.Write(year.EndDate, VoucherSource.Asset, year.Id, header,
            [
                new VoucherLineInput(await vouchers.Account(SystemAccounts.DepreciationExpense, ct), grand, 0, null, null, null, header),
                new VoucherLineInput(await vouchers.Account(SystemAccounts.AccumulatedDepreciation, ct), 0, grand, null, null, null, header),
            ], ct);
            // Links each new entry to the voucher before the single save.
            pending.ForEach(e => e.VoucherId = voucher.Id);
        }

        await db.SaveChangesAsync(ct);
        // Returns the number of assets depreciated, not the amount.
        return count;
    }
}
