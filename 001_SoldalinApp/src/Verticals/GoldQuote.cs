namespace Soldalin.App.Verticals;

/// <summary>
/// The computed breakdown of one gold sale: the rate used, the gold value,
/// making fee, profit, tax and total, and the tax percent applied.
/// </summary>
public sealed record GoldQuote(
    long RatePerGram,
    DateOnly RateDate,
    DateTime? RateRecordedAt,
    long GoldValue,
    long MakingFee,
    long Profit,
    long Tax,
    long Total,
    decimal TaxPercent);
