/*
 * Declares the campaign display states and read view, plus list, fetch, save and on/off requests;
 * reads need invoice read permission, while both writes need item write permission and carry an
 * audit label.
 */
using Soldalin.App.Data;
using Soldalin.Domain;

namespace Soldalin.App.Sales;

/// <summary>وضعیت نمایشی یک حراج.</summary>
public enum CampaignState { Active, Scheduled, Off, Ended }

/// <summary>نمای خواندنی یک حراج — جدولِ حراج و جعبهٔ گفت‌وگو.</summary>
public sealed record CampaignView(CampaignDto Campaign, CampaignState State, string Covers, string Condition, string CategoryName, IReadOnlyList<CampaignItemRow> Items);

[Permission("invoices.read")]
public sealed record ListCampaigns : IQuery<IReadOnlyList<CampaignRow>>;

[Permission("invoices.read")]
public sealed record GetCampaign(Guid Id) : IQuery<CampaignView>;

/// <summary>
/// Saving yields a Guid, while toggling yields Done.
/// </summary>
[Permission("items.write"), Audited("حراج و تخفیف دوره‌ای")]
public sealed record SaveCampaign(CampaignDto Campaign) : ICommand<Guid>;

[Permission("items.write"), Audited("روشن یا خاموش کردن حراج")]
public sealed record SetCampaignActive(Guid Id, bool Active) : ICommand<Done>;
