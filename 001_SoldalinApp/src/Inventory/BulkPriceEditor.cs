using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Inventory;

/// <summary>یک سطر از جدول گروهی قیمت.</summary>
public sealed record BulkPriceRow(Guid ItemId, string Code, string Name, string Category, long Price, long Cost, string Currency = "IRR");

/// <summary>فهرست کالاها با قیمت و بهای تمام‌شده یک فهرست.</summary>
[Permission("items.read")]
public sealed record ListPriceRows(Guid? PriceListId, Guid? CategoryId = null, string? Search = null) : IQuery<IReadOnlyList<BulkPriceRow>>;

/// <summary>نتیجهٔ تغییر گروهی قیمت — شمارهٔ بندهای تغییریافته و تأییدکنندهٔ بند زیر بها.</summary>
public sealed record PriceChangeResult(int Changed, int BelowCost, string? ApprovedBy);

/// <summary>تغییر گروهی قیمت فروش یک فهرست برای کالاهای برگزیده.</summary>
[Permission("items.write")]
[Audited("تغییر گروهی قیمت")]
public sealed record ChangePrices(Guid? PriceListId, bool Percent, decimal Amount, long RoundTo, IReadOnlyList<Guid> ItemIds,
    string? ApproverUsername = null, string? ApproverPassword = null) : ICommand<PriceChangeResult>
{
    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        // Replaces the compiler-generated record printer, so ToString and logs show the approver
        // password only as ***. Any new member must be added here by hand, or it will not appear
        // in the printed form.
        builder.Append($"PriceListId = {PriceListId}, Percent = {Percent}, Amount = {Amount}, RoundTo = {RoundTo}, ItemIds = {ItemIds}, ApproverUsername = {ApproverUsername}, ApproverPassword = ***");
        return true;
    }
}

/// <summary>فرمول تغییر قیمت و گرد کردن آن.</summary>
public static class BulkPriceMath
{
    /// <summary>قیمت تازه روی یک قیمت می‌نشیند؛ هرگز منفی نمی‌شود.</summary>
    public static long Apply(long price, bool percent, decimal amount, long roundTo)
    {
        // When percent is set, amount is a percentage of the price. Example: 20,000 with -15 gives
        // 17,000. Otherwise amount is added as is.
        decimal next = percent ? price + price * amount / 100m : price + amount;
        if (roundTo > 1)
        {
            // Rounds to the nearest multiple of roundTo, with halves going up. Example: 12,345
            // with roundTo 100 gives 123.45, which rounds to 123 and then becomes 12,300.
            next = Math.Round(next / roundTo, MidpointRounding.AwayFromZero) * roundTo;
        }

        // The result is rounded to a whole unit and floored at zero, so a cut larger than the
        // price gives 0, not a negative price.
        return Math.Max(0, (long)Math.Round(next, MidpointRounding.AwayFromZero));
    }
}
