using Microsoft.EntityFrameworkCore;

namespace Soldalin.App.Verticals;

/// <summary>ضوابطِ فعلیِ طلا: نرخِ مثقال ۱۸ + کسرِ آبِ هر عیار + درصدِ مالیات.</summary>
[Permission("invoices.read")]
[Module("gold")]
public sealed record GetGoldCounter : IQuery<GoldCounter>;

/// <param name="Rate18">نرخِ هر مثقالِ ۱۸ عیار (ریال)</param>
/// <param name="RateDate">تاریخِ مؤثرِ نرخ</param>
public sealed record GoldCounter(
    long Rate18, DateOnly? RateDate, decimal Cut18, decimal Cut21, decimal TaxPercent);
