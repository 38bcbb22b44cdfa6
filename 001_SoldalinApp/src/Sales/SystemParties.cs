using Microsoft.EntityFrameworkCore;
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>Resolves system seed rows by stable Code (never hardcoded Guids).</summary>
public static class SystemParties
{
    /// <summary>
    /// Must match the Code of the seeded walk-in party row, since WalkIn looks it up only by this
    /// value. Changing it without changing the seed makes every store sale without a buyer fail
    /// with a NotFound error.
    /// </summary>
    public const string WalkInCode = "WALK-IN";

    /// <summary>Store sale without a buyer — the walk-in party, found by its Code.</summary>
    public static async Task<Guid> WalkIn(AppDbContext db, CancellationToken ct) =>
        await db.Parties.AsNoTracking().Where(p => p.Code == WalkInCode).Select(p => (Guid?)p.Id)
                     .FirstOrDefaultAsync(ct)
            ?? throw new NotFoundException("ПЕ-شبیع WALK-IN ОШР.");

    /// <summary>The store's warehouse for sale/return — the default one if marked, else the first found.</summary>
    public static async Task<Guid> DefaultWarehouse(AppDbContext db, CancellationToken ct) =>
        await db.Warehouses.AsNoTracking().OrderByDescending(w => w.IsDefault).Select(w => (Guid?)w.Id)
                     .FirstOrDefaultAsync(ct)
            ?? throw new NotFoundException("ھج anbar yok.");
}
