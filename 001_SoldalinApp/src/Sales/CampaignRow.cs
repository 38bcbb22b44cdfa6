namespace Soldalin.App.Sales;

/// <summary>
/// Offer summary holding only the campaign's id, name, percent and its two optional conditions,
/// without the date window, state or coverage that CampaignRow carries.
/// </summary>
public sealed record CampaignOffer(
    Guid Id,
    string Name,
    decimal Percent,
    long MinTotal,
    bool SecondItem);

/// <summary>One campaign in the workspace-wide list: its date window,
/// percent and state, what it covers, and its conditions rendered as
/// text.</summary>
public sealed record CampaignRow(
    Guid Id,
    string Name,
    DateOnly From,
    DateOnly To,
    decimal Percent,
    CampaignState State,
    string Covers,
    string Condition);

/// <summary>One covered item in the drill-down: its variants, catalog
/// pricing and the quantity sold.</summary>
public sealed record CampaignItemRow(
    Guid ItemId,
    string Name,
    string Variants,
    long Price,
    long SalePrice,
    decimal Sold);
