namespace Soldalin.Domain.Rules;

/// <summary>وضعیت موجودی کالا: مقدار، ارزش کل و آخرین بهای واحد.</summary>
public readonly record struct StockPosition(decimal Quantity, long Value, long LastUnitCost);

/// <summary>محاسبهٔ میانگین موزون موجودی — قلب ارزش کالا در انبار.</summary>
public static class StockMath
{
    /// <summary>ورود کالا با ارزش کل مشخص؛ موجودی را گرد نکن، تنها حاصل را صحیح نگه دار.</summary>
    public static StockPosition Receive(StockPosition p, decimal quantity, long value)
    {
        // A zero or negative quantity keeps the previous unit cost, so the division below never
        // runs with a zero divisor.
        var unit = quantity > 0 ? (long)Math.Round(value / quantity, MidpointRounding.AwayFromZero) : p.LastUnitCost;
        return new(p.Quantity + quantity, p.Value + value, unit);
    }

    /// <summary>خروج کالا؛ ارزش خروج به نسبت موجودی حال. (position جدید، بهای تمام‌شده)</summary>
    public static (StockPosition position, long cost) Issue(StockPosition p, decimal quantity)
    {
        // When the whole quantity is issued, the remaining value is taken as is, so rounding never
        // leaves a residue on zero stock.
        long cost = p.Quantity >= quantity && p.Quantity > 0
            ? quantity == p.Quantity ? p.Value : (long)Math.Round(p.Value * quantity / p.Quantity, MidpointRounding.AwayFromZero)
            : (long)Math.Round(p.LastUnitCost * quantity, MidpointRounding.AwayFromZero); // موجودی منفی: با آخرین بها
        // The unit cost is kept after an issue; only a receipt with a positive quantity changes
        // it.
        return (new(p.Quantity - quantity, p.Value - cost, p.LastUnitCost), cost);
    }
}
