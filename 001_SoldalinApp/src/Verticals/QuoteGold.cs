using Soldalin.Domain;

namespace Soldalin.App.Verticals;

/// <summary>
/// Prices one gold sale. <c>TaxPercent</c> and <c>RatePerGram</c> are optional.
/// </summary>
[Permission("invoices.read")]
[Module("gold")]
public sealed record QuoteGold(
    string RateKey,
    decimal Grams,
    decimal Fee,
    decimal ProfitPercent,
    decimal? TaxPercent = null,
    GoldMakingFeeMode FeeMode = GoldMakingFeeMode.Fixed,
    long? RatePerGram = null) : IQuery<GoldQuote>;
