using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>One discount campaign as the dialog edits it: its date window,
/// percent and scope, an optional category or item list, and the optional
/// minimum-total and second-item conditions.</summary>
public sealed record CampaignDto(
    Guid? Id,
    string Name,
    DateOnly From,
    DateOnly To,
    decimal Percent,
    CampaignScope Scope,
    Guid? CategoryId,
    IReadOnlyList<Guid> ItemIds,
    long MinTotal = 0,
    bool SecondItem = false,
    bool IsActive = true);
