using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App;

/// <summary>
/// Checks that a booking date lies in an open fiscal year. An open year can still be
/// capped further by <c>LockedThrough</c>, the date up to which it stays untouchable.
/// </summary>
public sealed class FiscalGuard(AppDbContext db)
{
    /// <summary>The open year covering <paramref name="date"/>; otherwise says why not — the
    /// date is of no year, the year is closed, or the date lies behind its lock.</summary>
    public async Task<FiscalYear> EnsureOpen(DateOnly date, CancellationToken ct = default)
    {
        // The first matching year wins, so years are assumed not to overlap; both bounds are
        // inclusive, so a date equal to EndDate still falls inside.
        var year = await db.FiscalYears.AsNoTracking()
                        .FirstOrDefaultAsync(y => y.StartDate <= date && y.EndDate >= date, ct)
                    ?? throw new DomainException($"تاریخ {PersianText.Digits(Jalali.Format(date))} در هیچ سال مالی‌ای نیست.");
        // Closed is checked before the lock, so a closed year reports as closed even when the date
        // is also locked.
        if (year.IsClosed)
            throw new DomainException($"سال مالی {year.Title} بسته است؛ ورودی تغییر ناپذیر فقط از اصلاحیه ساخته می‌شود.");
        // LockedThrough is inclusive: with a lock at the end of the third month, that day itself
        // is rejected and only the day after it can be booked.
        if (year.LockedThrough is { } locked && date <= locked)
            throw new DomainException($"تاریخ {PersianText.Digits(Jalali.Format(locked))} و پیش‌ از آن قفل شده است.");
        return year;
    }

    /// <summary>The fiscal year covering the given day, open or closed; null when there is
    /// none.</summary>
    public Task<FiscalYear> Current(DateOnly today, CancellationToken ct = default)
        => db.FiscalYears.AsNoTracking()
                .FirstOrDefaultAsync(y => y.StartDate <= today && y.EndDate >= today, ct);
}

/// <summary>
/// Resolves accounts through their system key into their Ids; the keys are loaded once
/// and kept for the lifetime of the resolver.
/// </summary>
public sealed class AccountResolver(AppDbContext db)
{
    private Dictionary<string, Guid>? _cache;

    /// <summary>System keys of the cheque accounts, as the cheque postings name them.</summary>
    public const string ReceiveCheques = SystemAccounts.NotesReceivable;
    public const string ChequesInCollection = SystemAccounts.ChequesInCollection;
    public const string BouncedCheques = SystemAccounts.BouncedCheques;
    public const string IssuedCheques = SystemAccounts.NotesPayable;

    /// <summary>The Id of the master account carrying this system key.</summary>
    public async Task<Guid> Id(string systemKey, CancellationToken ct = default)
    {
        // Loaded on first use and never refreshed, so a system key added later in the same scope
        // is not found. Duplicate keys make ToDictionaryAsync throw.
        _cache ??= await db.Accounts.AsNoTracking().Where(a => a.SystemKey != null)
            .ToDictionaryAsync(a => a.SystemKey!, a => a.Id, ct);
        if (!_cache.TryGetValue(systemKey, out var id))
            throw new DomainException($"حساب با کلید «{systemKey}» در این دفتر نیست.");
        return id;
    }

    /// <summary>The system key of the master account behind a cash account kind.</summary>
    public static string CashKey(CashAccountKind kind) => kind switch
    {
        CashAccountKind.Bank => SystemAccounts.Bank,
        CashAccountKind.PettyCash => SystemAccounts.PettyCash,
        _ => SystemAccounts.Cash,
    };
}
