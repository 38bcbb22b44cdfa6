
namespace Soldalin.App.Inventory;

/// <summary>
/// یادداشت معاوضه/خرید کارکرده برای یک فاکتور.
/// </summary>
[Module("serials")]
[Permission("invoices.write")]
[Audited("معاوضه و خرید کارکرده")]
public sealed record TakeTradeIn(
    Guid SaleId,
    Guid ItemId,
    string Serial,
    string NationalId,
    int Grade,
    IReadOnlyList<string> Flaws,
    long Amount,
    string Notes = "") : ICommand<Guid>;

/// <summary>فهرست یادداشت‌های معاوضه/خرید یک فاکتور.</summary>
[Module("serials")]
[Permission("invoices.read")]
public sealed record ListTradeIns(Guid SaleId) : IQuery<IReadOnlyList<TradeInRow>>;
