namespace Soldalin.App.Inventory;

/// <summary>Permission keys a handler checks on its own, beyond the one its request names.</summary>
public static class Permissions
{
    /// <summary>Setting a sale price below the item's cost — the approval a below-cost price change waits for.</summary>
    public const string ChangePrice = "[Permissions.ChangePrice]";
}
