namespace Soldalin.App.Inventory;

/// <summary>One part of a parts list as submitted by the request body.</summary>
public sealed record PartsLineDto(Guid ItemId, decimal Quantity, string Role = "", decimal Waste = 0m);

/// <summary>One row of the parts-list index, with its parts cost and buildable count.</summary>
public sealed record PartsListRow(Guid Id, string Name, Guid ItemId, string ItemName, int Parts, long Cost, int CanMake);

/// <summary>
/// One part of a parts list as a page shows it, with the stock on hand and unit cost
/// of its item.
/// </summary>
public sealed record PartsLineView(
    Guid ItemId, string ItemName, string Role, decimal Quantity,
    decimal OnHand, long UnitCost, bool TrackSerial, decimal Waste = 0m, string Unit = "")
{
    /// <summary>Quantity per finished item, adjusted for the wastage percentage.</summary>
    public decimal Used => Quantity * (1m + Waste / 100m);
}

/// <summary>
/// One parts list as a page shows it: what makes up the finished item, what it costs
/// in parts, and the labour and price set for it.
/// </summary>
public sealed record PartsListView(
    Guid Id, string Name, Guid ItemId, string ItemName, bool TrackSerial,
    long Labor, string? Notes, IReadOnlyList<PartsLineView> Lines,
    bool AutoIssue = false, long Price = 0)
{
    /// <summary>What one finished item costs in parts.</summary>
    public long Cost => Lines.Sum(a => (long)Math.Round(a.Used * a.UnitCost, MidpointRounding.AwayFromZero));

    /// <summary>How many finished items the on-hand parts are enough to make completely.</summary>
    public int CanMake => Lines.Count == 0
        ? 0
        : (int)Math.Min(Lines.Min(a => a.Used <= 0m ? decimal.MaxValue : Math.Floor(a.OnHand / a.Used)), int.MaxValue);
}
